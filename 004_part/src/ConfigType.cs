public enum ConfigType
{
	Account
}
