// Stand-in for Unity's engine (UnityEngine.dll): time, input, application, screen and device
// queries, resources, saved preferences and the sign-in service, as far as the game calls them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		internal static double s_time, s_real, s_level_load_time;
		static float s_delta;

		public static float time => (float)s_time;
		public static float deltaTime => s_delta;
		/// <summary>
		/// Gives the raw frame time with no smoothing, unlike Unity, where smoothDeltaTime is a
		/// smoothed average of recent frame times.
		/// </summary>
		public static float smoothDeltaTime => s_delta;
		public static float realtimeSinceStartup => (float)s_real;
		public static float timeSinceLevelLoad => (float)(s_time - s_level_load_time);

		internal static void Advance()
		{
			s_delta = Player.FRAME_TIME * timeScale;
			s_time += s_delta;
			// Real time grows by the fixed frame time, not the wall clock, unlike Unity's
			// realtimeSinceStartup.
			s_real += Player.FRAME_TIME;
		}
	}

	public enum KeyCode
	{
		None, Backspace, Return, Escape, Space, UpArrow, DownArrow, LeftArrow, RightArrow,
		Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
	}

	public static class Input
	{
		internal static Vector2 s_mouse;
		internal static bool s_mouse_held, s_mouse_down, s_mouse_up;
		internal static float s_wheel;
		internal static readonly HashSet<KeyCode> s_held = new HashSet<KeyCode>(), s_down = new HashSet<KeyCode>(), s_up = new HashSet<KeyCode>();

		/// <summary>In pixels from the bottom left, as Unity gives it.</summary>
		public static Vector3 mousePosition => new Vector3(s_mouse.x, Screen.height - s_mouse.y, 0);
		public static bool anyKey => s_held.Count > 0 || s_mouse_held;
		public static bool anyKeyDown => s_down.Count > 0 || s_mouse_down;

		/// <summary>
		/// Only button 0 is tracked here, so any other button is always false, unlike Unity, which
		/// reports the right and middle buttons too.
		/// </summary>
		public static bool GetMouseButtonDown(int _button) => _button == 0 && s_mouse_down;
		public static bool GetMouseButtonUp(int _button) => _button == 0 && s_mouse_up;
		public static bool GetKey(KeyCode _key) => s_held.Contains(_key);
		public static bool GetKeyDown(KeyCode _key) => s_down.Contains(_key);
		public static bool GetKeyUp(KeyCode _key) => s_up.Contains(_key);

		/// <summary>
		/// Returns the raw value with no smoothing, unlike Unity, where GetAxis eases toward the
		/// raw value.
		/// </summary>
		public static float GetAxis(string _name) => GetAxisRaw(_name);

		public static float GetAxisRaw(string _name)
		{
			if (_name == "Vertical") return (GetKey(KeyCode.UpArrow) ? 1 : 0) - (GetKey(KeyCode.DownArrow) ? 1 : 0);
			if (_name == "Mouse ScrollWheel") return s_wheel;
			throw new ArgumentException("Input Axis " + _name + " is not setup.");
		}

		internal static void EndFrame()
		{
			s_mouse_down = s_mouse_up = false;
			s_wheel = 0;
			s_down.Clear();
			s_up.Clear();
		}
	}

	public enum EventType { MouseDown, MouseUp, KeyDown, KeyUp, ScrollWheel, Repaint, Layout, Used }

	public sealed class Event
	{
		public static Event current { get; internal set; } = new Event(EventType.Layout);

		public EventType type;
		public Vector2 mousePosition = Input.s_mouse;
		public Vector2 delta;
		public KeyCode keyCode;

		internal Event(EventType _type)
		{
			type = _type;
		}

		public char character => keyCode == KeyCode.Space ? ' '
			: keyCode >= KeyCode.A ? (char)('a' + (keyCode - KeyCode.A))
			: keyCode >= KeyCode.Alpha0 ? (char)('0' + (keyCode - KeyCode.Alpha0)) : '\0';

		public void Use() => type = EventType.Used;
	}

	public enum RuntimePlatform { OSXPlayer, WindowsPlayer, IPhonePlayer, Android, LinuxPlayer }

	public static class Application
	{
		public static int targetFrameRate = -1;
		/// <summary>
		/// Always Linux here, unlike Unity, which reports the platform the player runs on.
		/// </summary>
		public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
		public static int levelCount => Player.levels.Length;

		/// <summary>The load happens at the end of the frame.</summary>
		public static void LoadLevel(int _ix) => Player.s_level_to_load = _ix;

		public static void Quit()
		{
			Player.quit = true;
			Player.log("quit");
		}

		public static void OpenURL(string _url) => Player.log("open " + _url);
	}

	public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight }

	public static class Screen
	{
		public static int width { get; private set; } = 480;
		public static int height { get; private set; } = 800;
		public static ScreenOrientation orientation = ScreenOrientation.Portrait;
		public static bool showCursor = true;

		/// <summary>
		/// The fullscreen flag is ignored here, unlike Unity, which switches to or from fullscreen.
		/// </summary>
		public static void SetResolution(int _width, int _height, bool _fullscreen)
		{
			width = _width;
			height = _height;
		}
	}

	public enum QualityLevel { Fastest, Fast, Simple, Good, Beautiful, Fantastic }

	public static class QualitySettings
	{
		public static QualityLevel currentLevel = QualityLevel.Good;
	}

	public static class SystemInfo
	{
		public static string deviceModel => Read("/sys/class/dmi/id/product_name", null) ?? Environment.MachineName;

		public static string processorType => Read("/proc/cpuinfo", "model name") ?? Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER") ?? "Unknown";

		static string Read(string _path, string _field)
		{
			if (!File.Exists(_path)) return null;
			string line = File.ReadLines(_path).FirstOrDefault(l => _field == null || l.StartsWith(_field));
			return line == null ? null : (_field == null ? line : line.Substring(line.IndexOf(':') + 1)).Trim();
		}
	}

	public static class Resources
	{
		/// <summary>There are no assets here: every path gives a blank placeholder texture of that name.</summary>
		public static Object Load(string _path) => new Texture2D(4, 4) { name = _path };

		public static void UnloadUnusedAssets() => GC.Collect();
	}

	/// <summary>Kept in the file PlayerPrefs.txt in the working folder, one key a line.</summary>
	public static class PlayerPrefs
	{
		const string s_file = "PlayerPrefs.txt";
		static Dictionary<string, object> s_values;

		static Dictionary<string, object> Values
		{
			get
			{
				if (s_values != null) return s_values;
				s_values = new Dictionary<string, object>();
				if (File.Exists(s_file))
				{
					foreach (string[] part in File.ReadAllLines(s_file).Select(l => l.Split('\t', 3)).Where(p => p.Length == 3))
					{
						s_values[part[0]] = part[1] == "int" ? int.Parse(part[2], CultureInfo.InvariantCulture)
							: part[1] == "float" ? float.Parse(part[2], CultureInfo.InvariantCulture) : (object)part[2];
					}
				}
				return s_values;
			}
		}

		public static int GetInt(string _key, int _default = 0) => Values.TryGetValue(_key, out object v) && v is int i ? i : _default;
		public static float GetFloat(string _key, float _default = 0) => Values.TryGetValue(_key, out object v) && v is float f ? f : _default;
		public static string GetString(string _key, string _default = "") => Values.TryGetValue(_key, out object v) && v is string s ? s : _default;
		public static bool HasKey(string _key) => Values.ContainsKey(_key);

		public static void SetInt(string _key, int _value) => Set(_key, _value);
		public static void SetFloat(string _key, float _value) => Set(_key, _value);
		public static void SetString(string _key, string _value) => Set(_key, _value);

		public static void DeleteKey(string _key)
		{
			Values.Remove(_key);
			Save();
		}

		public static void DeleteAll()
		{
			Values.Clear();
			Save();
		}

		public static void Save()
		{
			File.WriteAllLines(s_file, Values.Select(p => p.Key + "\t" + (p.Value is int ? "int" : p.Value is float ? "float" : "string")
				+ "\t" + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
		}

		/// <summary>
		/// Each change is written to the file at once, unlike Unity, which writes its preferences
		/// only on Save or when the application quits.
		/// </summary>
		static void Set(string _key, object _value)
		{
			Values[_key] = _value;
			Save();
		}
	}

	/// <summary>
	/// Stand-in for the platform's sign-in service behind Unity's Social API. Nobody can sign in here,
	/// so the local user never authenticates and every report answers that it was not sent.
	/// </summary>
	public static class Social
	{
		public static LocalUser localUser { get; } = new LocalUser();

		public static void ReportScore(long _score, string _board, Action<bool> _callback) => _callback(localUser.authenticated);

		public static void ReportProgress(string _achievement, double _progress, Action<bool> _callback) => _callback(localUser.authenticated);
	}

	public sealed class LocalUser
	{
		public bool authenticated { get; private set; }

		public void Authenticate(Action<bool> _callback) => _callback(authenticated);
	}
}
