using System.IO;
using UnityEngine;

public class PathConfig
{
	/// <summary>
	/// A persistent file lies in the player's save folder of its type; the others ship with the game.
	/// </summary>
	public static string getFilePath (ConfigType type, string name, bool isPersistent)
	{
		if (isPersistent) {
			return Path.Combine (Application.persistentDataPath, type.ToString (), name + ".json");
		}
		return Path.Combine (Application.streamingAssetsPath, name + ".json");
	}
}
