using UnityEngine;

public class QQSDKInstance : SDKInstance
{
	public QQSDKInstance()
	{

	}

	public override void Init()
	{
		initQQSDK(	);
	}

	private void initQQSDK()
    {
		Log.d("Init QQ SDK Start");
		mJavaClass = new AndroidJavaClass("com.dorteza.gdtsdk.GdtSdkApi");
		Log.d("Init QQ SDK mJavaClass == "+mJavaClass);
    }

	/// <summary>
	/// Reports that no ad was shown.
	/// </summary>
	public override bool ShowAD()
	{
		return false;
	}

	/// <summary>
	/// Pause needs no handling for this SDK.
	/// </summary>
	public override void OnGamePause()
	{
	}
	/// <summary>
	/// Does not use mJavaClass; builds a new Java class on every call and releases it.
	/// </summary>
	public override void Login()
	{
		/*创建新类*/		
        AndroidJavaClass Jc = new AndroidJavaClass("com.dorteza.xiongdakuaipao.api.TencentApi");
		if (Jc != null)
		{
			using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using (AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				//最终的结果是调用Call静态方法
				Jc.CallStatic("getAward",
				currentActivity);
			}
			Jc.Dispose();
		}

	}
}
