using UnityEngine;

/// <summary>
/// Lines in the engine's log.
/// </summary>
public class Log
{
	public static void d (string message)
	{
		Debug.Log (message);
	}

	public static void e (string message)
	{
		Debug.LogError (message);
	}
}
