using System;

/// <summary>
/// The pay record of one charge point.
/// </summary>
[Serializable]
public class PayItem
{
	public int chargeId;
	public int successCount;
	public int failedCount;
	public float priceCount;
}
