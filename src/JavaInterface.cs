using System;
using UnityEngine;

/// <summary>
/// The game's receiver of the Java side's messages; its object is named JavaInterface.
/// </summary>
public class JavaInterface : MonoBehaviour
{
	public static JavaInterface self;

	public event Action<int, int, int> OnPayResultHandle;

	void Awake ()
	{
		self = this;
	}

	/// <summary>
	/// The billing SDK's answer: "resultCode,chargeId,price".
	/// </summary>
	public void OnPayResult (string result)
	{
		string[] values = result.Split (',');
		if (OnPayResultHandle != null) {
			OnPayResultHandle (int.Parse (values [0]), int.Parse (values [1]), int.Parse (values [2]));
		}
	}
}
