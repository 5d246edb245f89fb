/// <summary>
/// Receives the player's answer to a payment confirmation: confirm or cancel.
/// </summary>
public interface OnConfirmPaymentListener
{
	void OnConfirm ();

	void OnCancel ();
}
