// Stands in for the Unity engine: time, input, application, screen, scenes, logging and attributes.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityStandIn;

namespace UnityEngine
{
	/// <summary>
	/// Static engine services for scripts: time, input, screen, cursor, scene loading and logging.
	/// Internal hooks set their state each frame, and Input.NextFrame keeps the previous frame's
	/// sets so the Down and Up queries can compare them.
	/// </summary>
	public static class Time
	{
		internal static float frameDelta, fixedTimeLeft;
		internal static bool inFixed;
		public static float time { get; internal set; }
		public static float deltaTime => inFixed ? fixedDeltaTime : frameDelta;
		public static float fixedDeltaTime = 0.02f;
		public static float timeScale = 1;
		internal static void Reset () { time = 0; frameDelta = 0; fixedTimeLeft = 0; fixedDeltaTime = 0.02f; timeScale = 1; inFixed = false; }
	}

	public enum KeyCode { None, A, C, D, E, H, Q, S, W, Space, Escape, Return, Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5 }

	public static class Input
	{
		internal static HashSet<object> nextKeys = new HashSet<object> (), nextButtons = new HashSet<object> (), nextMouse = new HashSet<object> ();
		static HashSet<object> keys = new HashSet<object> (), lastKeys = new HashSet<object> (), buttons = new HashSet<object> (),
			lastButtons = new HashSet<object> (), mouse = new HashSet<object> (), lastMouse = new HashSet<object> ();
		internal static Dictionary<string, float> axes = new Dictionary<string, float> ();
		public static Vector3 mousePosition { get; internal set; }

		internal static void Set (HashSet<object> set, object what, bool held) { if (held) set.Add (what); else set.Remove (what); }
		internal static void NextFrame ()
		{
			lastKeys = keys; keys = new HashSet<object> (nextKeys);
			lastButtons = buttons; buttons = new HashSet<object> (nextButtons);
			lastMouse = mouse; mouse = new HashSet<object> (nextMouse);
		}
		internal static void Reset ()
		{
			foreach (var s in new[] { nextKeys, nextButtons, nextMouse }) s.Clear ();
			NextFrame (); NextFrame ();
			axes.Clear ();
			mousePosition = Vector3.zero;
		}

		public static bool GetKey (KeyCode k) => keys.Contains (k);
		public static bool GetKeyDown (KeyCode k) => keys.Contains (k) && !lastKeys.Contains (k);
		public static bool GetButton (string b) => buttons.Contains (b);
		public static bool GetButtonDown (string b) => buttons.Contains (b) && !lastButtons.Contains (b);
		public static bool GetButtonUp (string b) => !buttons.Contains (b) && lastButtons.Contains (b);
		public static bool GetMouseButton (int b) => mouse.Contains (b);
		public static bool GetMouseButtonDown (int b) => mouse.Contains (b) && !lastMouse.Contains (b);
		public static bool GetMouseButtonUp (int b) => !mouse.Contains (b) && lastMouse.Contains (b);
		public static float GetAxis (string name) => axes.TryGetValue (name, out float v) ? v : 0;
		public static bool anyKeyDown => keys.Except (lastKeys).Any () || buttons.Except (lastButtons).Any () || mouse.Except (lastMouse).Any ();
	}

	public static class Application
	{
		internal static string persistentPath = System.IO.Path.Combine (System.IO.Path.GetTempPath (), "standin-data");
		public static string persistentDataPath => persistentPath;
		[Obsolete ("Old Unity API, kept for the scripts that call it.")] public static int loadedLevel => Engine.sceneIndex;
		[Obsolete ("Old Unity API, kept for the scripts that call it.")] public static void LoadLevel (int index) { Engine.RequestLoad (index, null); }
		public static void Quit () { EngineHost.QuitCalled = true; }
	}

	public struct Resolution
	{
		public int width, height;
		public override string ToString () => $"{width} x {height}";
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 1920;
		public static int height { get; internal set; } = 1080;
		public static bool fullScreen;
		/// <summary>
		/// Always the same three sizes in this stub, whereas Unity lists the modes the monitor
		/// supports.
		/// </summary>
		public static Resolution[] resolutions => new[] { new Resolution { width = 800, height = 600 }, new Resolution { width = 1280, height = 720 }, new Resolution { width = 1920, height = 1080 } };
		public static void SetResolution (int w, int h, bool full) { width = w; height = h; fullScreen = full; }
	}

	public enum CursorMode { Auto, ForceSoftware }
	public static class Cursor
	{
		public static bool visible = true;
		internal static Texture2D texture;
		/// <summary>
		/// Only stores the texture in this stub: the hotspot and mode are ignored, whereas Unity
		/// uses both.
		/// </summary>
		public static void SetCursor (Texture2D tex, Vector2 hotspot, CursorMode mode) { texture = tex; }
	}

	public enum QualityLevel { Fastest, Fast, Simple, Good, Beautiful, Fantastic }
	public static class QualitySettings
	{
		[Obsolete ("Old Unity API, kept for the scripts that call it.")] public static QualityLevel currentLevel = QualityLevel.Fantastic;
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
		/// <summary>
		/// Draws nothing in this stub, whereas Unity draws the ray as a line in the Scene view.
		/// </summary>
		public static void DrawRay (Vector3 start, Vector3 dir, Color color) { }
	}

	public class YieldInstruction { }
	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds, until;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}
	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
		public float progress { get; internal set; }
	}

	public class Texture2D { public int width = 32, height = 32; }
	public class Material : Object { public Color color = Color.white; }
	public class AudioClip : Object { }

	[AttributeUsage (AttributeTargets.Field)] public class HeaderAttribute : Attribute { public HeaderAttribute (string header) { } }
	[AttributeUsage (AttributeTargets.Field)] public class HideInInspector : Attribute { }
	[AttributeUsage (AttributeTargets.Field)] public class SerializeField : Attribute { }
	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type m_Type0, m_Type1;
		public RequireComponent (Type t) { m_Type0 = t; }
		public RequireComponent (Type t, Type t2) { m_Type0 = t; m_Type1 = t2; }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex { get; internal set; }
	}
	public enum LoadSceneMode { Single, Additive }

	public static class SceneManager
	{
		public static Action<Scene, LoadSceneMode> sceneLoaded;
		public static Scene GetActiveScene () => new Scene { buildIndex = Engine.sceneIndex };
		public static void LoadScene (int index) { Engine.RequestLoad (index, null); }
		public static AsyncOperation LoadSceneAsync (int index)
		{
			var op = new AsyncOperation ();
			Engine.RequestLoad (index, op);
			return op;
		}
		internal static void RaiseLoaded (int index) { sceneLoaded?.Invoke (new Scene { buildIndex = index }, LoadSceneMode.Single); }
	}
}
