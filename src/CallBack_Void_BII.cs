/// <summary>
/// Callback given a success flag, a charge id and a count.
/// </summary>
public delegate void CallBack_Void_BII (bool isSuccess, int chargeId, int nums);
