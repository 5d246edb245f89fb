/// <summary>
/// Plain holder pairing a request code and charge id with a flag.
/// </summary>
internal class LastPaymentRecord
{
	public int requestCode;

	public int chargeId;

	public bool flag;
}
