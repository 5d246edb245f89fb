/// <summary>
/// When a Java class has been set, Login opens the old rank view through aldeniaSDK with an empty
/// statistics string and "role".
/// </summary>
public class PPSSDKInstance : SDKInstance
{
	public PPSSDKInstance()
	{

	}

	public override void Login()
	{
		if (mJavaClass != null) {
                    string statisticalStr="";
                    Log.d ("statisticalStr: "+statisticalStr);
                    AldeniaManager.instance.aldeniaSDK.openOldRank (statisticalStr, "role");

                }
	}
}
