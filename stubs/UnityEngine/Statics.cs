// Stand-in for Unity's static services (namespace UnityEngine): the application, saved values,
// resources, log, time, screen and the input that the host sets for one frame. No device here.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName = "";
		public static int targetFrameRate = -1;
		/// <summary>No browser here: the last URL asked for.</summary>
		public static string openedURL;
		public static readonly string persistentDataPath = Path.Combine(Path.GetTempPath(), "escape-data");

		/// <summary>From the process's culture: ja is Japanese.</summary>
		public static SystemLanguage systemLanguage
		{
			get
			{
				string code = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
				return code == "ja" ? SystemLanguage.Japanese : code == "en" ? SystemLanguage.English : SystemLanguage.Unknown;
			}
		}

		/// <summary>Destroys every object but those kept by DontDestroyOnLoad.</summary>
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			foreach (var go in Player.objects.ToArray())
				if (go.transform.parent == null && !go.keep) Object.Destroy(go);
		}

		public static void OpenURL(string url) { openedURL = url; }

		/// <summary>No renderer here: writes a blank placeholder file.</summary>
		public static void CaptureScreenshot(string filename, int superSize = 0)
		{
			Directory.CreateDirectory(persistentDataPath);
			File.WriteAllBytes(Path.Combine(persistentDataPath, filename), new byte[0]);
		}
	}

	/// <summary>Saved values, kept for the life of the process.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		static T Get<T>(string key, T defaultValue)
		{
			object v;
			return values.TryGetValue(key, out v) && v is T ? (T)v : defaultValue;
		}

		public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
		public static float GetFloat(string key, float defaultValue = 0) { return Get(key, defaultValue); }
		public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
	}

	public static class Resources
	{
		/// <summary>The assets are missing art: a blank placeholder prefab named path.</summary>
		public static Object Load(string path) { return Player.Prefab(new GameObject(path)); }
	}

	public static class Debug
	{
		public static readonly List<string> log = new List<string>();
		public static void Log(object message) { log.Add(message.ToString()); }
		public static void LogWarning(object message, Object context) { log.Add(message.ToString()); }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
	}

	public static class Screen
	{
		public static int width = 640, height = 960;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}

	public static class LayerMask
	{
		static readonly string[] builtIn = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
		public static string LayerToName(int layer) { return layer < builtIn.Length ? builtIn[layer] : ""; }
	}

	public static class iPhoneSettings
	{
		/// <summary>No device here: a model the host may set.</summary>
		public static string model = "";
	}

	/// <summary>The input of one frame: the host sets it, the frame clears it.</summary>
	public static class Input
	{
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();
		public static bool mouseUp;
		public static Vector3 mousePosition;
		public static readonly List<Touch> touches = new List<Touch>();

		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }

		internal static void Clear()
		{
			keysDown.Clear();
			keysUp.Clear();
			mouseUp = false;
			touches.Clear();
		}
	}

	public static class GUI
	{
		/// <summary>True on the frame the mouse-up falls inside the rect (GUI's y runs down).</summary>
		public static bool Button(Rect position, string text)
		{
			return Input.mouseUp && position.Contains(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
		}
	}

	/// <summary>No Java here: answers only java/util/Locale getDefault().getLanguage().</summary>
	public class AndroidJavaObject
	{
		protected readonly string className;
		public AndroidJavaObject(string className) { this.className = className; }

		public T Call<T>(string methodName)
		{
			if (className != "java/util/Locale" || methodName != "getLanguage") throw new System.NotSupportedException(methodName);
			return (T)(object)CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }

		public T CallStatic<T>(string methodName)
		{
			if (className != "java/util/Locale" || methodName != "getDefault") throw new System.NotSupportedException(methodName);
			return (T)(object)new AndroidJavaObject(className);
		}
	}
}
