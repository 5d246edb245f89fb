/// <summary>
/// An item of the player's, and how many the player has.
/// </summary>
public class Item
{
	public string name;
	public int count;

	public Item (string name)
	{
		this.name = name;
	}
}
