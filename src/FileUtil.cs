using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

/// <summary>
/// Configs and saved data as JSON files: the player's copy first, then the one shipped with the game.
/// </summary>
public class FileUtil
{
	private static Dictionary<string, Action<string>> upgradeCallbacks = new Dictionary<string, Action<string>> ();

	/// <summary>
	/// The player's copy where there is one, else the shipped file.
	/// </summary>
	private static string getCfgPath (string name)
	{
		string path = PathConfig.getFilePath (ConfigType.Account, name, true);
		return File.Exists (path) ? path : PathConfig.getFilePath (ConfigType.Account, name, false);
	}

	public static bool HasCfg (string name)
	{
		return File.Exists (getCfgPath (name));
	}

	/// <summary>
	/// Answers true when nothing was loaded, leaving info as it was.
	/// </summary>
	public static bool loadConfig<T> (string name, ref T info)
	{
		string path = getCfgPath (name);
		if (!File.Exists (path)) {
			return true;
		}
		info = JsonConvert.DeserializeObject<T> (File.ReadAllText (path));
		return false;
	}

	/// <summary>
	/// Loads the config, and has it reach onUpgrade each time it is written again.
	/// </summary>
	public static bool loadConfig<T> (string name, ref T info, Action<string> onUpgrade)
	{
		upgradeCallbacks [name] = onUpgrade;
		return loadConfig (name, ref info);
	}

	public static void writeConfigToFile<T> (string name, T info, bool isPersistent)
	{
		LTool.SerializeInfo (info, PathConfig.getFilePath (ConfigType.Account, name, isPersistent), false);
		Action<string> onUpgrade;
		if (upgradeCallbacks.TryGetValue (name, out onUpgrade)) {
			onUpgrade (name);
		}
	}
}
