using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, as Unity's is, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>
	/// Each test starts on an empty scene with no saved values and its own save folder, and can read what was printed.
	/// </summary>
	public abstract class Scene : IDisposable
	{
		readonly StringWriter output = new StringWriter();
		readonly TextWriter console = Console.Out;

		protected Scene()
		{
			Engine.Reset();
			PlayerPrefs.DeleteAll();
			Application.platform = RuntimePlatform.Android;
			Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "GameTests", Guid.NewGuid().ToString());
			Console.SetOut(output);
		}

		/// <summary>What the scripts and the Java side printed so far.</summary>
		protected string Printed { get { return output.ToString(); } }

		/// <summary>An object whose components get the designer's values before it wakes, as a scene's objects do.</summary>
		protected static T Add<T>(string name, Action<T> setUp = null) where T : Component
		{
			GameObject go = new GameObject(name);
			go.SetActive(false);
			T c = go.AddComponent<T>();
			if (setUp != null) setUp(c);
			go.SetActive(true);
			return c;
		}

		protected static void Run(float seconds, float frame = 0.02f)
		{
			for (float t = 0; t < seconds - 1e-4f; t += frame) Engine.Frame(frame);
		}

		public void Dispose()
		{
			Engine.Reset();
			Console.SetOut(console);
		}
	}
}
