/*
 * Counts the player's items by int id, seeded with gold and diamonds, through one static instance.
 */
using System.Collections.Generic;

public class ItemManager
{
	public static ItemManager instance = new ItemManager ();

	private Dictionary<int, Item> items = new Dictionary<int, Item> ();

	public ItemManager ()
	{
		items [(int)ItemID.Gold] = new Item ("金币");
		items [(int)ItemID.Diamond] = new Item ("钻石");
	}

	public Item GetItem (ItemID itemId)
	{
		Item item;
		// An id that was never added gives null.
		items.TryGetValue ((int)itemId, out item);
		return item;
	}

	public void AddItem (int itemId, int nums)
	{
		if (!items.ContainsKey (itemId)) {
			// An unknown id gets an item named by its number, so id 5 is named "5".
			items [itemId] = new Item (itemId.ToString ());
		}
		items [itemId].count += nums;
	}
}
