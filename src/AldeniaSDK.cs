using UnityEngine;

/// <summary>
/// The game's platform SDK (rank and sign-in), on the Java side.
/// </summary>
public class AldeniaSDK
{
	private AndroidJavaClass mJavaClass;

	public AndroidJavaClass GetSDKJavaClass ()
	{
		if (mJavaClass == null) {
			mJavaClass = new AndroidJavaClass ("com.dorteza.aldenia.AldeniaSDK");
		}
		return mJavaClass;
	}

	public void openOldRank (string statisticalStr, string type)
	{
		GetSDKJavaClass ().CallStatic ("openOldRank", statisticalStr, type);
	}

	public void addRankData (int score)
	{
		GetSDKJavaClass ().CallStatic ("addRankData", score);
	}
}
