/// <summary>
/// Payment outcome: request code, result code, charge id, and whether items were added.
/// </summary>
public delegate void OnPayResult (int requestCode, int resultCode, int chargeId, bool isItemAdd);
