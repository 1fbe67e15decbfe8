// Stand-in for the Unity engine: Application, Time, Debug, SystemInfo, PlayerPrefs and GUI. This is
// a desktop player; Debug writes to standard output.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXPlayer,
		WindowsPlayer,
		IPhonePlayer,
		Android,
		LinuxPlayer,
		WP8Player,
	}

	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork,
	}

	public enum LogType
	{
		Error,
		Assert,
		Warning,
		Log,
		Exception,
	}

	public static class Application
	{
		public static string dataPath
		{
			get { return Engine.DataPath; }
		}

		public static NetworkReachability internetReachability
		{
			get { return Engine.InternetReachability; }
		}

		public static bool isEditor
		{
			get { return false; }
		}

		public static bool isPlaying
		{
			get { return true; }
		}

		public static bool isWebPlayer
		{
			get { return false; }
		}

		/// <summary>
		/// Always LinuxPlayer, whatever the host, where Unity reports the platform actually
		/// running.
		/// </summary>
		public static RuntimePlatform platform
		{
			get { return RuntimePlatform.LinuxPlayer; }
		}

		public static string loadedLevelName { get; internal set; }

		/// <summary>The level is loaded at the end of the current frame.</summary>
		public static void LoadLevel(string name)
		{
			Engine.pendingScene = name;
		}

		/// <summary>There is no browser: the address is printed.</summary>
		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL: " + url);
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }

		public static float deltaTime
		{
			get { return Engine.FrameTime; }
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void Log(object message, Object context)
		{
			Log(message);
		}

		public static void LogWarning(object message)
		{
			Console.WriteLine("Warning: " + message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("Error: " + message);
		}

		public static void LogError(object message, Object context)
		{
			LogError(message);
		}
	}

	public static class SystemInfo
	{
		public static string deviceModel
		{
			get { return "Desktop " + Environment.MachineName; }
		}

		public static string deviceUniqueIdentifier
		{
			get
			{
				// A 32-bit hash of the machine name as eight hex digits, so machines with the same
				// name share it, where Unity gives a hardware-based id.
				uint hash = 2166136261;
				foreach (char c in Environment.MachineName)
					hash = (hash ^ c) * 16777619;
				return hash.ToString("x8");
			}
		}

		public static string operatingSystem
		{
			get { return Environment.OSVersion.ToString(); }
		}
	}

	/// <summary>Kept in memory and, when Engine.PrefsPath is set, in that JSON file.</summary>
	public static class PlayerPrefs
	{
		internal static Dictionary<string, string> values;

		private static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = Engine.PrefsPath != null && File.Exists(Engine.PrefsPath)
						? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(Engine.PrefsPath))
						: new Dictionary<string, string>();
				}
				return values;
			}
		}

		public static bool HasKey(string key)
		{
			return Values.ContainsKey(key);
		}

		public static string GetString(string key, string defaultValue = "")
		{
			string value;
			return Values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			Values[key] = value;
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			// Ints are kept as strings, so GetInt also reads digits saved by SetString, where
			// Unity keeps the types apart and gives the default.
			return int.TryParse(GetString(key, null), out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			SetString(key, value.ToString());
		}

		public static void DeleteKey(string key)
		{
			Values.Remove(key);
		}

		public static void Save()
		{
			if (Engine.PrefsPath != null)
				File.WriteAllText(Engine.PrefsPath, JsonSerializer.Serialize(Values));
		}
	}

	public class GUI
	{
		/// <summary>Nothing is drawn and nothing is pressed.</summary>
		public static bool Button(Rect position, string text)
		{
			return false;
		}
	}
}
