/// <summary>
/// Charge kinds numbered from zero with NONE first; ChargeItem keeps one as a plain int.
/// </summary>
public enum ChargeType
{
	NONE,
	ITEM,
	MULTIPLE,
	UPGRADE,
	ONEKEY_UPGRADE,
	ALL
}
