/// <summary>
/// Item ids with explicit values; ItemManager keys its items by these as ints.
/// </summary>
public enum ItemID
{
	Gold = 1,
	Diamond = 2
}
