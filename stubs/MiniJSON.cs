// Small working replacement for MiniJSON (not its code): hands on to Newtonsoft.Json.
namespace MiniJSON
{
	public static class Json
	{
		public static string Serialize(object obj) { return Newtonsoft.Json.JsonConvert.SerializeObject(obj); }
	}
}
