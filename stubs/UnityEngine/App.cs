// Part of the headless stand-in for Unity: Application, Time, Screen, SystemInfo, Debug (stderr) and PlayerPrefs (a JSON file).
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16 }

public static class Application
{
	public static RuntimePlatform platform => RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? RuntimePlatform.WindowsPlayer
		: RuntimeInformation.IsOSPlatform(OSPlatform.OSX) ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;
	public static bool isEditor => false;
	public static bool isPlaying => true;
	public static bool isLoadingLevel => Engine.pendingScene != null;
	public static string loadedLevelName => SceneManager.active.name;
	/// <summary>
	/// Unity returns a per-user folder chosen from the platform and the product. Here it is a
	/// folder named persistent beside Player.PrefsPath, created if missing on every read.
	/// </summary>
	public static string persistentDataPath => Directory.CreateDirectory(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(Player.PrefsPath)), "persistent")).FullName;
	/// <summary>
	/// No browser is opened, and the address, after Hosts.Map, is only written to standard error.
	/// </summary>
	public static void OpenURL(string url) => Console.Error.WriteLine("OpenURL " + Hosts.Map(url));
	// ends the Player's run after the current line
	public static void Quit()
	{
		if (Engine.quit) return;
		Engine.quit = true;
		Engine.Broadcast("OnApplicationQuit");
	}
	public static void LoadLevel(string name) => SceneManager.LoadScene(name);
}

// game time: each frame lasts 1/30 s (times timeScale); the real-time clock runs with the frames, unscaled
public static class Time
{
	const double dt = 1.0 / 30.0;
	static double t, ut;
	static int frames;
	internal static void Tick() { if (++frames > 1) { t += dt * timeScale; ut += dt; } }
	public static float time => (float)t;
	public static float unscaledTime => (float)ut;
	public static float realtimeSinceStartup => (float)ut;
	public static float deltaTime => frames > 1 ? (float)(dt * timeScale) : 0f;
	public static float unscaledDeltaTime => frames > 1 ? (float)dt : 0f;
	public static float timeScale { get; set; } = 1f;
	public static int frameCount => frames;
}

public static class Screen
{
	/// <summary>
	/// Fixed at 1280 by 720 whatever the display, where Unity reports the current screen or window
	/// size.
	/// </summary>
	public static int width => 1280;
	public static int height => 720;
}

public static class SystemInfo
{
	public static string deviceUniqueIdentifier => Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName))).ToLowerInvariant();
	public static string deviceName => Environment.MachineName;
	public static string deviceModel => "Headless PC";
	public static string operatingSystem => RuntimeInformation.OSDescription;
}

public static class Debug
{
	static void W(string prefix, object m) => Console.Error.WriteLine(prefix + (m ?? "Null"));
	public static void Log(object message) => W("", message);
	/// <summary>
	/// The context object is ignored here, while Unity uses it to point at the object in the
	/// editor.
	/// </summary>
	public static void Log(object message, Object context) => W("", message);
	public static void LogWarning(object message) => W("Warning: ", message);
	public static void LogWarning(object message, Object context) => W("Warning: ", message);
	public static void LogError(object message) => W("Error: ", message);
	public static void LogError(object message, Object context) => W("Error: ", message);
	public static void LogException(Exception exception) => W("Exception: ", exception);
	public static void LogFormat(string format, params object[] args) => W("", string.Format(format, args));
	public static void LogWarningFormat(string format, params object[] args) => W("Warning: ", string.Format(format, args));
	public static void LogErrorFormat(string format, params object[] args) => W("Error: ", string.Format(format, args));
}

// kept in Player.PrefsPath, written on every Set and on Save
public static class PlayerPrefs
{
	sealed class Data
	{
		public Dictionary<string, int> ints { get; set; } = new();
		public Dictionary<string, float> floats { get; set; } = new();
		public Dictionary<string, string> strings { get; set; } = new();
	}
	static readonly object gate = new object();
	static Data data;
	static string loaded;
	static Data D
	{
		get
		{
			if (data != null && loaded == Player.PrefsPath) return data;
			loaded = Player.PrefsPath;
			data = null;
			try { if (File.Exists(loaded)) data = JsonSerializer.Deserialize<Data>(File.ReadAllText(loaded)); }
			catch (Exception e) { Debug.LogWarning("PlayerPrefs: " + loaded + ": " + e.Message); }
			return data ??= new Data();
		}
	}
	static void Set(string key, Action<Data> set) { lock (gate) { var d = D; d.ints.Remove(key); d.floats.Remove(key); d.strings.Remove(key); set(d); Save(); } }
	static T Get<T>(Func<Data, Dictionary<string, T>> f, string key, T def) { lock (gate) return f(D).TryGetValue(key, out var v) ? v : def; }
	public static void SetInt(string key, int value) => Set(key, d => d.ints[key] = value);
	public static void SetFloat(string key, float value) => Set(key, d => d.floats[key] = value);
	public static void SetString(string key, string value) => Set(key, d => d.strings[key] = value ?? "");
	public static int GetInt(string key, int defaultValue = 0) => Get(d => d.ints, key, defaultValue);
	public static float GetFloat(string key, float defaultValue = 0f) => Get(d => d.floats, key, defaultValue);
	public static string GetString(string key, string defaultValue = "") => Get(d => d.strings, key, defaultValue);
	public static bool HasKey(string key) { lock (gate) { var d = D; return d.ints.ContainsKey(key) || d.floats.ContainsKey(key) || d.strings.ContainsKey(key); } }
	public static void DeleteKey(string key) => Set(key, d => { });
	public static void DeleteAll() { lock (gate) { data = new Data(); loaded = Player.PrefsPath; Save(); } }
	public static void Save()
	{
		lock (gate)
			try
			{
				Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(Player.PrefsPath)));
				File.WriteAllText(Player.PrefsPath, JsonSerializer.Serialize(D, new JsonSerializerOptions { WriteIndented = true }));
			}
			catch (Exception e) { Debug.LogWarning("PlayerPrefs: " + e.Message); }
	}
}
