/// <summary>
/// Shows the game's own confirmation of a payment, which answers the listener.
/// </summary>
public delegate void OnPaymentCallBack (OnConfirmPaymentListener listener);
