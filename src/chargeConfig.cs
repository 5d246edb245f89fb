using System;

/// <summary>
/// 计费点: one charge point of the billing SDK.
/// </summary>
[Serializable]
public class chargeConfig
{
	public int chargeId;
	/// <summary>
	/// Price in fen, as the billing SDK counts it.
	/// </summary>
	public int price;
	public int count;
	[NonSerialized]
	public float money;

	/// <summary>
	/// Works out the price in yuan.
	/// </summary>
	public void Init ()
	{
		money = price / 100f;
	}
}
