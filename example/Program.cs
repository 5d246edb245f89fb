// The Unity host's part: builds the boot scene's objects with the values a designer would set, runs the player
// loop for a few seconds, and prints what the scripts did (their log lines and the Java side's calls).
using System;
using UnityEngine;

static class Program
{
	/// <summary>An object whose components get their inspector values before they wake, as a scene's objects do.</summary>
	static GameObject Build(string name, Action<GameObject> setUp)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		setUp(go);
		go.SetActive(true);
		return go;
	}

	static void Main()
	{
		Console.WriteLine("Saved data: " + Application.persistentDataPath);
		Build("JavaInterface", go => go.AddComponent<JavaInterface>());
		Build("PaymentManager", go => go.AddComponent<PaymentManager>());
		GameObject logPages = Build("LogPageManager", go => go.AddComponent<LogPageManager>());
		Build("DevieceLogManager", go => go.AddComponent<DevieceLogManager>());
		Build("AldeniaManager", go => go.AddComponent<AldeniaManager>());
		Build("GameControl", go => go.AddComponent<GameControl>().bossManager = go.AddComponent<BossManager>());
		GameObject page = Build("ShopPage", go => go.AddComponent<LogPage>().pageId = 3);

		for (int frame = 0; frame < 90; frame++) Engine.Frame(1 / 30f);
		Console.WriteLine("Top page: " + LogPageManager.Instance.TopPageId);
		page.SetActive(false);
		logPages.SendMessage("OnApplicationPause", true);
		for (int frame = 0; frame < 6; frame++) Engine.Frame(1 / 30f);
		Console.WriteLine("Done after " + Time.time + " s of play.");
		Engine.Reset();
	}
}
