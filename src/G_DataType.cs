/// <summary>
/// Game data values, saved under their names.
/// </summary>
public enum G_DataType
{
	ScriptDefineSymbol,
	CostCurrency,
	ChannelId
}
