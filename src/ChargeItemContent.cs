/// <summary>
/// One charge point of a ChargeItem: the charge, and how many of which item it gives.
/// </summary>
public class ChargeItemContent
{
	public int chargeId;
	public int nums;
	public int itemId;
}
