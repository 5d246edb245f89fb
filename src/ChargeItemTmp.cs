/*
 * Turns one charge-table row into a ChargeItem, splitting its content text into ChargeItemContent
 * entries.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// One row of the item charge table; content lists "chargeId_nums_itemId" entries separated by commas.
/// </summary>
[Serializable]
public class ChargeItemTmp
{
	public int id;
	public int type;
	public string tag = "";
	public int itemId;
	public string content = "";

	public ChargeItem Parse ()
	{
		ChargeItem item = new ChargeItem ();
		item.id = id;
		item.type = type;
		item.tag = tag ?? "";
		item.itemId = itemId;
		item.content = new List<ChargeItemContent> ();
		// Null content counts as empty, and empty pieces from doubled commas are dropped, so
		// "7_2_1,,8_5_2" gives two entries.
		foreach (string entry in (content ?? "").Split (new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries)) {
			string[] values = entry.Split ('_');
			ChargeItemContent info = new ChargeItemContent ();
			// An entry with fewer than three parts, or a part that is not an integer, throws.
			info.chargeId = int.Parse (values [0]);
			info.nums = int.Parse (values [1]);
			info.itemId = int.Parse (values [2]);
			item.content.Add (info);
		}
		return item;
	}
}
