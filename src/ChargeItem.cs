using System.Collections.Generic;

/// <summary>
/// 物品计费: what an item, upgrade or gift is charged through.
/// </summary>
public class ChargeItem
{
	public int id;
	/// <summary>
	/// A ChargeType.
	/// </summary>
	public int type;
	public string tag;
	public int itemId;
	public List<ChargeItemContent> content;
}
