/*
 * Holds one platform SDK wrapper, reachable through a static instance that the last copy to wake
 * overwrites.
 */
using UnityEngine;

/// <summary>
/// 平台SDK管理器
/// </summary>
public class AldeniaManager : MonoBehaviour
{
	public static AldeniaManager instance;

	public AldeniaSDK aldeniaSDK = new AldeniaSDK ();

	public bool isLandscape = true;

	void Awake ()
	{
		instance = this;
	}
}
