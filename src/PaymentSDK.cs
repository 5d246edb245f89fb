using UnityEngine;

/// <summary>
/// 计费SDK: the game's bridge to the billing SDK on the Java side, which answers through JavaInterface.
/// </summary>
public class PaymentSDK : MonoBehaviour
{
	private AndroidJavaClass mPayCls;

	public void initPaymentSDK ()
	{
		mPayCls = new AndroidJavaClass ("com.dorteza.PaymentSdkV2.PaymentJoy");
		mPayCls.CallStatic ("init");
	}

	public void startPayment (int chargeId)
	{
		mPayCls.CallStatic ("pay", chargeId);
	}

	public void StartLargePayment (int chargeId, string channel)
	{
		mPayCls.CallStatic ("largePay", chargeId, channel);
	}

	public bool HasLargeCharge ()
	{
		return mPayCls.CallStatic<bool> ("hasLargeCharge");
	}

	public void exitGame ()
	{
		mPayCls.CallStatic ("exitGame");
	}
}
