using System.IO;
using Newtonsoft.Json;

public class LTool
{
	/// <summary>
	/// Writes the object to the path as JSON, creating the folder.
	/// </summary>
	public static void SerializeInfo (object info, string path, bool isFormat)
	{
		Directory.CreateDirectory (Path.GetDirectoryName (path));
		File.WriteAllText (path, JsonConvert.SerializeObject (info, isFormat ? Formatting.Indented : Formatting.None));
	}
}
