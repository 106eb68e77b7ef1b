// Stand-in for UnityEngine.Application, Screen, Time, Debug and PlayerPrefs.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Application
	{
		public static RuntimePlatform platform
		{
			get { return Engine.platform; }
		}

		public static string srcValue
		{
			get { return Engine.srcValue; }
		}

		public static void LoadLevel(string name)
		{
			Engine.LoadLevel(name);
		}

		public static void LoadLevel(int index)
		{
			Engine.LoadLevel(index);
		}

		/// <summary>Nothing is opened here: the address is logged.</summary>
		public static void OpenURL(string url)
		{
			Engine.Log("OpenURL " + url);
		}

		public static void Quit()
		{
			Engine.Quit();
		}
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed 800 by 600 that code may assign, unlike Unity, where width and height are
		/// read-only and follow the actual window.
		/// </summary>
		public static int width = 800;

		public static int height = 600;
	}

	public static class Time
	{
		public static float timeScale = 1f;

		public static float time
		{
			get { return Engine.Now; }
		}

		public static float deltaTime
		{
			get { return Engine.FrameTime * timeScale; }
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Log(message == null ? "Null" : message.ToString());
		}

		public static void LogError(object message)
		{
			Engine.Log("Error: " + message);
		}
	}

	/// <summary>Kept in the file Engine.prefsFile names, one key and value a line, so a value outlives the run.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> Load()
		{
			if (!File.Exists(Engine.prefsFile))
				return new Dictionary<string, string>();
			return File.ReadAllLines(Engine.prefsFile).Select(l => l.Split('\t', 2)).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1]);
		}

		public static bool HasKey(string key)
		{
			return Load().ContainsKey(key);
		}

		public static string GetString(string key)
		{
			return Load().TryGetValue(key, out string value) ? value : string.Empty;
		}

		public static void SetString(string key, string value)
		{
			Dictionary<string, string> prefs = Load();
			prefs[key] = value;
			File.WriteAllLines(Engine.prefsFile, prefs.Select(p => p.Key + "\t" + p.Value));
		}
	}
}
