// Stand-in of Unity 4's static services (UnityEngine), written from what the scripts call: not
// Unity. They keep what is set, so a test can read it; nothing is drawn.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Application
	{
		/// <summary>Build order of the scenes.</summary>
		public static readonly string[] levels = { "Menu", "GAME", "GAME_SNOW", "GAME_KAM", "Garage", "Career" };
		public static int loadedLevel;
		public static string loadedLevelName = "Menu";
		/// <summary>Host API: the Quit calls and the pages opened.</summary>
		public static int quits;
		public static readonly List<string> openedURLs = new List<string>();
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(int index) { Host.pendingLevel = index; }
		public static void LoadLevel(string name) { Host.pendingLevel = System.Array.IndexOf(levels, name); }
		public static void Quit() { quits++; }
		public static void OpenURL(string url) { openedURLs.Add(url); }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { int v; return ints.TryGetValue(key, out v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void DeleteAll() { ints.Clear(); }
		public static void Save() { }
		/// <summary>Host API: a copy of what is kept.</summary>
		public static Dictionary<string, int> All() { return new Dictionary<string, int>(ints); }
	}

	public static class Time
	{
		/// <summary>Host API: the length of one frame before scaling.</summary>
		public const float step = 0.02f;
		public static int frameCount;
		public static float time;
		public static float timeScale = 1f;
		public static float deltaTime { get { return step * timeScale; } }
	}

	public enum KeyCode { None = 0, Escape = 27 }

	public static class Input
	{
		/// <summary>Host API fields: the host sets them for a frame.</summary>
		public static Vector3 mousePosition;
		public static Vector3 acceleration;
		internal static bool mouseUp, mouseHeld;
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), released = new HashSet<KeyCode>();
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
		public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return released.Contains(key); }
		public static float GetAxis(string name) { float v; axes.TryGetValue(name, out v); return v; }
	}

	public static class SleepTimeout { public const int NeverSleep = -1; }

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
		public static int sleepTimeout;
	}

	public static class GUI
	{
		public static GUISkin skin;
		/// <summary>Host API: the boxes drawn in the last OnGUI pass, by skin.</summary>
		public static readonly List<GUISkin> boxes = new List<GUISkin>();
		public static void Box(Rect position, string text, GUIStyle style) { boxes.Add(skin); }
		/// <summary>True when the release falls inside the rect (GUI y runs down from the top).</summary>
		public static bool Button(Rect position, Texture image)
		{
			return Input.mouseUp && position.Contains(new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0));
		}
	}

	public static class GUILayout
	{
		/// <summary>Host API: the labels drawn in the last OnGUI pass.</summary>
		public static readonly List<string> labels = new List<string>();
		public static void Label(string text) { labels.Add(text); }
	}

	public static class RenderSettings
	{
		public static bool fog;
		public static Color fogColor;
		public static float fogDensity;
		public static float fogEndDistance = 300f;
		public static Color ambientLight;
		public static Material skybox;
	}

	public enum QualityLevel { Fastest, Fast, Simple, Good, Beautiful, Fantastic }

	public static class QualitySettings
	{
		public static QualityLevel currentLevel = QualityLevel.Good;
		public static float shadowDistance = 150f;
	}

	public static class GL
	{
		/// <summary>Whether face winding is flipped.</summary>
		public static bool revertBackfacing;
		public static void SetRevertBackfacing(bool revert) { revertBackfacing = revert; }
	}

	public static class Physics
	{
		/// <summary>The nearest enabled collider on an active object that the ray passes through.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			float best = float.MaxValue;
			foreach (Collider c in Host.Colliders())
			{
				Vector3 p = c.transform.position, s = c.transform.lossyScale;
				if (Mathf.Abs(ray.origin.x - p.x) > Mathf.Abs(s.x) / 2 || Mathf.Abs(ray.origin.y - p.y) > Mathf.Abs(s.y) / 2) continue;
				float d = p.z - Mathf.Abs(s.z) / 2 - ray.origin.z;
				if (d >= 0 && d < best) { best = d; hit = new RaycastHit { collider = c, distance = d, point = new Vector3(ray.origin.x, ray.origin.y, ray.origin.z + d) }; }
			}
			return hit.collider != null;
		}
	}

	public static class Debug
	{
		/// <summary>Host API: what was logged.</summary>
		public static readonly List<object> logged = new List<object>();
		public static void Log(object message) { logged.Add(message); }
	}
}
