/*
 * Sends numbered step codes to a static Java log class on Android through one persistent instance,
 * and does nothing on other platforms. NeedSendStep loads curFlag from saved data, and
 * SendStartGameStep marks that flag as done, so calling NeedSendStep first decides which key gets
 * marked.
 */
using UnityEngine;

public class DevieceLogManager : MonoBehaviour
{
    public int appId = 226;
    private AndroidJavaClass mCls;
    void Awake()
    {
        _instance = this;
        Log.d("DeviceLogManager Awake");
        DontDestroyOnLoad(gameObject);
    }
    private static DevieceLogManager _instance = null;
    private int curFlag = -1;
    public static DevieceLogManager instance
    {
        get
        {
            if (_instance == null)
            {
                // AddComponent runs Awake, which also sets _instance.
                _instance = new GameObject("DevieceLogManager").AddComponent<DevieceLogManager>();
            }
            return _instance;
        }
    }
 
    public void sendStepLog(int step)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (mCls == null)
            {
                // The Java class is looked up once and then reused.
                mCls = new AndroidJavaClass("com.dorteza.gamecenter.sdk.offline.api.LogAPI");
            }
            mCls.CallStatic("sendStepLog", appId, step);
        }
    }

    public bool NeedSendStep()
    {
        string curFlagStr = PlayerUtils.GetString("appLog", "");
        if (!string.IsNullOrEmpty(curFlagStr))
        {
            // A stored value that fails to parse sets curFlag to 0.
            int.TryParse(curFlagStr, out curFlag);
        }

        int curValue = -1;
        string curStr = PlayerUtils.GetString("appLog_" + curFlag, "");
        if (!string.IsNullOrEmpty(curStr))
        {
            int.TryParse(curStr, out curValue);
            // A saved "1" returns false, while an unparsable value becomes 0 and returns true.
            return curValue <= 0;
        }
        return true;
    }

    public void SendEnterGameStep()
    {
        sendStepLog(1);
    }

    public void SendLoadingStart()
    {
        sendStepLog(2);
    }

    public void SendLoadingFinish()
    {
        sendStepLog(3);
    }

    public void SendFinish()
    {
        sendStepLog(13);
    }

    public void SendLoadingGameStep()
    {
        sendStepLog(14);
    }

    public void SendStartGameStep()
    {
        sendStepLog(15);
        // Without a prior NeedSendStep call, curFlag is -1 and the key is "appLog_-1".
        PlayerUtils.Save("appLog_" + curFlag, "1");
    }
}
