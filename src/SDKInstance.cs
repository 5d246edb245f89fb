/*
 * Base for the SDK wrappers: Init takes the Java class from aldeniaSDK, scores and exit go to
 * shared managers, and the other virtual methods do nothing or return false until overridden.
 */
using UnityEngine;

public class SDKInstance
{
	protected AndroidJavaClass _mJavaClass = null;

	public SDKInstance()
	{
	}

	public virtual  void Init()
	{
		_mJavaClass = AldeniaManager.instance.aldeniaSDK.GetSDKJavaClass();
	}

	public AndroidJavaClass mJavaClass
	{
		get{
			return _mJavaClass;
		}
		set{
			_mJavaClass = value;
		}

	}

	public virtual void pay(int cash, int number, string props, int source = 1)
	{

	}

	public virtual void buy(string name, int number, string coinType, int coin)
	{

	}

	public virtual void Login()
	{

	}

	public virtual void SubmitScore(int score)
	{
		AldeniaManager.instance.aldeniaSDK.addRankData (score);
	}

	public virtual void ExitGame()
	{
		// Logs are flushed before the payment SDK is told to exit.
		LogPageManager.Instance.Flush ();
		PaymentManager.instance.paymentSdk.exitGame ();
	}

	public virtual bool ShowAD()
	{
		return false;
	}

	public virtual void OnGamePause()
	{

	}
}
