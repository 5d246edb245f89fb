/// <summary>
/// Config categories; PathConfig uses the name as the save-folder name.
/// </summary>
public enum ConfigType
{
	Account
}
