// Stand-in for Unity's runtime services (UnityEngine): time, input, saved data, the log, the
// application and screen, and the Play Games (Social) and Android bridges, which have no device here.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
	}

	public enum KeyCode { Space, Mouse0 }

	public static class Input
	{
		internal static readonly HashSet<KeyCode> tapped = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> thisFrame = new HashSet<KeyCode>();

		internal static void Frame()
		{
			thisFrame.Clear();
			thisFrame.UnionWith(tapped);
			tapped.Clear();
		}

		public static bool GetKeyDown(KeyCode key) { return thisFrame.Contains(key); }
		/// <summary>
		/// This answers exactly like GetKeyDown, so a tap counts as press and release in one frame;
		/// Unity reports the release in the frame the key comes up.
		/// </summary>
		public static bool GetKeyUp(KeyCode key) { return thisFrame.Contains(key); }
	}

	/// <summary>Saved data, kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteAll() { values.Clear(); }
		public static int GetInt(string key) { return values.TryGetValue(key, out var v) && v is int i ? i : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static float GetFloat(string key) { return values.TryGetValue(key, out var v) && v is float f ? f : 0; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static string GetString(string key) { return values.TryGetValue(key, out var v) && v is string s ? s : ""; }
		public static void SetString(string key, string value) { values[key] = value; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	/// <summary>Runs as a phone build would: not the editor, not the web player.</summary>
	public static class Application
	{
		public static bool isEditor { get { return false; } }
		public static bool isWebPlayer { get { return false; } }
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static event Action quitting;
		public static void LoadLevel(int index) { Engine.LoadLevel(index); }
		/// <summary>
		/// This only raises quitting and nothing closes, where a Unity player build would exit.
		/// </summary>
		public static void Quit() { quitting?.Invoke(); }
	}

	public static class Screen
	{
		/// <summary>
		/// These are writable here so tests can set them, while Unity's Screen.width and height are
		/// read-only.
		/// </summary>
		public static int width = 720, height = 1280;
	}

	public static class SystemInfo
	{
		/// <summary>
		/// This returns the machine name, not a per-device identifier as Unity gives.
		/// </summary>
		public static string deviceUniqueIdentifier { get { return Environment.MachineName; } }
	}

	public static class QualitySettings
	{
		static int level;
		public static int GetQualityLevel() { return level; }
		public static void SetQualityLevel(int index) { level = index; }
	}

	/// <summary>Play Games stand-in: every report is recorded and succeeds.</summary>
	public static class Social
	{
		public static readonly Dictionary<string, double> progress = new Dictionary<string, double>();
		public static void ReportProgress(string achievementID, double value, Action<bool> callback)
		{
			progress[achievementID] = value;
			callback(true);
		}
	}

	/// <summary>No Android device here: calls are logged, and static calls answer the default.</summary>
	public class AndroidJavaObject
	{
		protected readonly string className;
		public AndroidJavaObject(string className) { this.className = className; }
		public void Call(string methodName, params object[] args) { Debug.Log(className + "." + methodName + "(" + string.Join(", ", args) + ")"); }
		public T CallStatic<T>(string methodName, params object[] args)
		{
			Call(methodName, args);
			return default(T);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
		public T GetStatic<T>(string fieldName) where T : AndroidJavaObject { return (T)new AndroidJavaObject(className + "." + fieldName); }
	}
}
