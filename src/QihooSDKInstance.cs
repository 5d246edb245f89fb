/*
 * Connects the shared SDK interface to a separate Android Java class. On Android only, Init loads
 * that class into mJavaClass and passes the current Unity activity to its static init. Login then
 * forwards AldeniaManager's landscape flag to that class. On other platforms, or before Init,
 * mJavaClass is null and Login does nothing.
 */
using UnityEngine;

public class QihooSDKInstance : SDKInstance
{
    public QihooSDKInstance()
    {

    }

    /// <summary>
    /// Replaces the base Init, so the Java class here comes from this bridge rather than from
    /// aldeniaSDK.
    /// </summary>
    public override void Init()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            Log.d("Init QihooSDK");
            mJavaClass = new AndroidJavaClass("com.dorteza.sdk360.api.SDK360API");
            Log.d("mJavaClass:" + mJavaClass);
						
            using(AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    Log.d("Init QihooSDK Start");
                    mJavaClass.CallStatic("init", currentActivity);
                    Log.d("Init QihooSDK End");
                }
            }
        }
    }

    public override void Login()
    {
        if (mJavaClass != null)
        {
            // Login only hands over the orientation flag; nothing else happens on the C# side.
            mJavaClass.CallStatic("isLandScapeLogin", AldeniaManager.instance.isLandscape);
        }
    }
}
