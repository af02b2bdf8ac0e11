// Stand-in for the Unity 4 engine (UnityEngine): Application, PlayerPrefs, Resources, Input, Screen, SystemInfo, Debug.
// A plain stand-in: settings come from the environment (PERSISTENT_DATA_PATH), input and assets from the host.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public enum RuntimePlatform { LinuxPlayer, Android }

	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

	public enum SystemLanguage { English, Spanish }

	public enum KeyCode { Escape }

	public static class Application
	{
		static string dataPath;

		public static RuntimePlatform platform { get; set; }
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static int targetFrameRate { get; set; } = -1;

		public static SystemLanguage systemLanguage =>
			CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "es" ? SystemLanguage.Spanish : SystemLanguage.English;

		/// <summary>The setting PERSISTENT_DATA_PATH, or a folder of the user's own.</summary>
		public static string persistentDataPath
		{
			get
			{
				if (dataPath == null)
				{
					dataPath = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
					if (string.IsNullOrEmpty(dataPath))
						dataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "makeUp");
					Directory.CreateDirectory(dataPath);
				}
				return dataPath;
			}
		}

		internal static void Reset()
		{
			dataPath = null;
			platform = RuntimePlatform.LinuxPlayer;
			internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			targetFrameRate = -1;
		}

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name) => Host.RequestLoad(name);

		/// <summary>No browser here: the URL is recorded and printed.</summary>
		public static void OpenURL(string url)
		{
			Host.OpenedUrls.Add(url);
			Console.WriteLine("open URL " + url);
		}

		public static void Quit() => Host.QuitRequested = true;
	}

	/// <summary>Kept in persistentDataPath/PlayerPrefs.json, written on every change.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;

		static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

		static Dictionary<string, object> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, object>();
					if (File.Exists(FilePath))
					{
						foreach (KeyValuePair<string, JsonElement> pair in JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath)))
							values[pair.Key] = pair.Value.ValueKind == JsonValueKind.Number ? pair.Value.GetInt32() : pair.Value.GetString();
					}
				}
				return values;
			}
		}

		internal static void Reload() => values = null;

		static void Set(string key, object value)
		{
			Values[key] = value;
			File.WriteAllText(FilePath, JsonSerializer.Serialize(values));
		}

		public static int GetInt(string key) => Values.TryGetValue(key, out object value) && value is int number ? number : 0;
		public static void SetInt(string key, int value) => Set(key, value);
		public static string GetString(string key) => Values.TryGetValue(key, out object value) && value is string text ? text : "";
		public static void SetString(string key, string value) => Set(key, value ?? "");
		public static bool HasKey(string key) => Values.ContainsKey(key);
	}

	/// <summary>The host's asset database: what it registered under a path, else null.</summary>
	public static class Resources
	{
		/// <summary>A GameObject registered becomes a prefab: out of the scene, never updated or found.</summary>
		public static void Register(string path, Object asset)
		{
			if (asset is GameObject prefab)
				MakeAsset(prefab);
			Host.resources[path] = asset;
		}

		static void MakeAsset(GameObject go)
		{
			go.isAsset = true;
			Host.objects.Remove(go);
			foreach (Transform child in go.transform.children)
				MakeAsset(child.gameObject);
		}

		public static Object Load(string path) => Host.resources.TryGetValue(path, out Object asset) ? asset : null;

		public static Object Load(string path, Type systemTypeInstance)
		{
			Object asset = Load(path);
			return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
		}
	}

	/// <summary>Fed by the host (Host.SetMouse, MouseDown, MouseUp, KeyDown).</summary>
	public static class Input
	{
		public static Vector3 mousePosition => Host.mouse;
		public static bool GetMouseButtonDown(int button) => button == 0 && Host.mouseDown;
		public static bool GetMouseButtonUp(int button) => button == 0 && Host.mouseUp;
		public static bool GetKeyDown(KeyCode key) => Host.keyDown == key;
	}

	public static class Screen
	{
		public static int width { get; set; } = 480;
		public static int height { get; set; } = 800;
	}

	public static class SystemInfo
	{
		public static string deviceModel { get; set; } = Environment.MachineName;
	}

	/// <summary>Log lines go to the player log, persistentDataPath/Player.log; debug lines are kept for one frame.</summary>
	public static class Debug
	{
		public static void Log(object message) =>
			File.AppendAllText(Path.Combine(Application.persistentDataPath, "Player.log"), message + Environment.NewLine);

		public static void DrawRay(Vector3 start, Vector3 dir, Color color) => Host.Lines.Add((start, start + dir));

		public static void DrawLine(Vector3 start, Vector3 end) => Host.Lines.Add((start, end));
	}
}
