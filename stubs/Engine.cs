// Stands in for the Unity engine: the frame loop, script messages, cloning and scene loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

namespace UnityStandIn
{
	internal static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<Invocation> invokes = new List<Invocation> ();
		internal static List<UnityEngine.Coroutine> coroutines = new List<UnityEngine.Coroutine> ();
		static List<(Object obj, float at)> doomed = new List<(Object, float)> ();
		internal static int frameCount, sceneIndex, pendingScene = -1;
		internal static AsyncOperation pendingOp;
		static int cloning;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();

		internal class Invocation { internal MonoBehaviour owner; internal string method; internal float at, rate; }

		internal static List<GameObject> SceneObjects () => objects.Where (g => !g.destroyed && !g.IsAsset).ToList ();

		internal static void Reset ()
		{
			foreach (GameObject g in objects.ToList ()) g.destroyed = true;
			foreach (GameObject g in objects) foreach (Component c in g.components) c.destroyed = true;
			objects.Clear (); invokes.Clear (); coroutines.Clear (); doomed.Clear ();
			frameCount = 0; sceneIndex = 0; pendingScene = -1; pendingOp = null;
		}

		static IEnumerable<MonoBehaviour> Behaviours () =>
			SceneObjects ().SelectMany (g => g.components.OfType<MonoBehaviour> ()).ToList ();

		static bool Runs (MonoBehaviour mb) => !mb.destroyed && mb.awoken && mb.enabled && mb.gameObject.activeInHierarchy;

		// ---- messages ----
		static MethodInfo Find (Type type, string name)
		{
			if (methods.TryGetValue ((type, name), out MethodInfo m)) return m;
			for (Type t = type; t != null && t != typeof (MonoBehaviour); t = t.BaseType) {
				m = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where (x => x.Name == name && x.GetParameters ().Length <= 1).OrderBy (x => x.GetParameters ().Length).FirstOrDefault ();
				if (m != null) break;
			}
			return methods[(type, name)] = m;
		}

		internal static object Call (MonoBehaviour mb, string name, object arg)
		{
			MethodInfo m = Find (mb.GetType (), name);
			if (m == null) return null;
			try {
				object r = m.Invoke (mb, m.GetParameters ().Length == 0 ? null : new[] { arg });
				// A coroutine returned by Awake is started as well, though Unity does not run
				// Awake as a coroutine.
				if (r is IEnumerator e && (name == "Start" || name == "Awake" || name.StartsWith ("On")) ) { StartCoroutine (mb, e); return null; }
				return r;
			} catch (TargetInvocationException ex) {
				Report (mb, name, ex.InnerException);
				return null;
			}
		}

		internal static void Report (MonoBehaviour mb, string name, Exception ex)
		{
			EngineHost.Exceptions.Add (ex);
			Console.Error.WriteLine ($"{ex.GetType ().Name} in {mb.GetType ().Name}.{name} on \"{mb.gameObject?.name}\": {ex.Message}");
		}

		// ---- lifecycle ----
		static void Awake (MonoBehaviour mb)
		{
			if (mb.awoken || mb.destroyed) return;
			mb.awoken = true;
			Call (mb, "Awake", null);
			if (mb.enabled && !mb.destroyed) Call (mb, "OnEnable", null);
		}

		internal static void Added (Component c)
		{
			if (cloning == 0 && c is MonoBehaviour mb && c.gameObject.activeInHierarchy && !c.gameObject.IsAsset) Awake (mb);
		}

		internal static void Activated (GameObject go)
		{
			if (cloning > 0 || go.IsAsset) return;
			foreach (MonoBehaviour mb in go.GetComponentsInChildren<MonoBehaviour> ()) {
				if (!mb.awoken) Awake (mb);
				else if (mb.enabled) Call (mb, "OnEnable", null);
			}
		}

		internal static void Deactivated (GameObject go)
		{
			foreach (MonoBehaviour mb in go.GetComponentsInChildren<MonoBehaviour> (true))
				if (mb.awoken && mb.enabled) Call (mb, "OnDisable", null);
		}

		// ---- destroy ----
		internal static void ScheduleDestroy (Object obj, float t) { doomed.Add ((obj, Time.time + t)); }

		internal static void DestroyNow (Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject go) {
				foreach (Transform child in go.transform.children.ToArray ()) DestroyNow (child.gameObject);
				foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour> ().ToArray ())
					if (mb.awoken) Call (mb, "OnDestroy", null);
				foreach (Component c in go.components) c.destroyed = true;
				go.transform.parentT?.children.Remove (go.transform);
				go.destroyed = true;
				objects.Remove (go);
			} else if (obj is Component c && !(c is Transform)) {
				if (c is MonoBehaviour mb && mb.awoken) Call (mb, "OnDestroy", null);
				c.destroyed = true;
				c.gameObject.components.Remove (c);
			}
		}

		// ---- coroutines ----
		internal static UnityEngine.Coroutine StartCoroutine (MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null) return null;
			var co = new UnityEngine.Coroutine { owner = owner };
			co.stack.Push (routine);
			Advance (co);
			if (!co.done) coroutines.Add (co);
			return co;
		}

		static void Advance (UnityEngine.Coroutine co)
		{
			while (co.stack.Count > 0) {
				IEnumerator top = co.stack.Peek ();
				bool more;
				try { more = top.MoveNext (); } catch (Exception ex) { Report (co.owner, "coroutine", ex); co.done = true; return; }
				if (!more) { co.stack.Pop (); continue; }
				object y = top.Current;
				if (y is IEnumerator nested) { co.stack.Push (nested); continue; }
				if (y is WaitForSeconds w) w.until = Time.time + w.seconds;
				co.waitFor = y;
				co.frame = frameCount;
				return;
			}
			co.done = true;
		}

		static bool Ready (UnityEngine.Coroutine co) => co.waitFor switch {
			WaitForSeconds w => Time.time >= w.until,
			AsyncOperation op => op.isDone,
			UnityEngine.Coroutine other => other.done,
			_ => true,
		};

		// ---- the frame ----
		internal static void Frame (float dt)
		{
			frameCount++;
			Input.NextFrame ();
			foreach (MonoBehaviour mb in Behaviours ())
				if (!mb.started && Runs (mb)) { mb.started = true; Call (mb, "Start", null); }

			float scaled = dt * Time.timeScale;
			Time.fixedTimeLeft += scaled;
			// Unlike Unity, no maximum delta time caps this loop, so one long frame runs every
			// fixed step it covers: with a fixedDeltaTime of 0.02, a dt of 1 at timeScale 1 runs
			// about 50 FixedUpdate and physics steps in this one frame.
			while (Time.timeScale > 0 && Time.fixedTimeLeft >= Time.fixedDeltaTime - 1e-6f) {
				Time.fixedTimeLeft -= Time.fixedDeltaTime;
				Time.inFixed = true;
				foreach (MonoBehaviour mb in Behaviours ()) if (Runs (mb) && mb.started) Call (mb, "FixedUpdate", null);
				Physics.Step (Time.fixedDeltaTime);
				Time.inFixed = false;
			}

			Time.time += scaled;
			Time.frameDelta = scaled;
			foreach (MonoBehaviour mb in Behaviours ()) if (Runs (mb) && mb.started) Call (mb, "Update", null);
			foreach (NavMeshAgent agent in SceneObjects ().SelectMany (g => g.components.OfType<NavMeshAgent> ()).ToList ())
				if (!agent.destroyed && agent.enabled && agent.gameObject.activeInHierarchy) agent.Move (scaled);

			foreach (Invocation inv in invokes.ToList ()) {
				if (inv.at > Time.time || !invokes.Contains (inv)) continue;
				if (inv.owner.destroyed) { invokes.Remove (inv); continue; }
				if (!inv.owner.gameObject.activeInHierarchy) continue;
				if (inv.rate > 0) inv.at += inv.rate; else invokes.Remove (inv);
				Call (inv.owner, inv.method, null);
			}
			foreach (UnityEngine.Coroutine co in coroutines.ToList ()) {
				if (co.done || co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) { co.done = true; continue; }
				if (co.frame < frameCount && Ready (co)) Advance (co);
			}
			coroutines.RemoveAll (c => c.done);
			foreach (MonoBehaviour mb in Behaviours ()) if (Runs (mb) && mb.started) Call (mb, "LateUpdate", null);
			foreach (MonoBehaviour mb in Behaviours ()) if (Runs (mb) && mb.started) Call (mb, "OnGUI", null);

			foreach (var d in doomed.Where (d => d.at <= Time.time + 1e-6f).ToList ()) {
				doomed.Remove (d);
				DestroyNow (d.obj);
			}
			if (pendingScene >= 0) {
				// Progress climbs by a fixed 0.45 per frame instead of with real work: an
				// operation at 0 reads 0.45 after the frame that sees the request and 0.9 after
				// the next, and the scene loads at the end of the frame after that, while a load
				// with no operation happens at the end of the first frame.
				if (pendingOp != null && pendingOp.progress < 0.9f) pendingOp.progress = Mathf.Min (0.9f, pendingOp.progress + 0.45f);
				else LoadNow ();
			}
		}

		internal static void RequestLoad (int index, AsyncOperation op)
		{
			pendingScene = index;
			pendingOp = op;
		}

		static void LoadNow ()
		{
			int index = pendingScene;
			AsyncOperation op = pendingOp;
			pendingScene = -1; pendingOp = null;
			foreach (GameObject g in SceneObjects ().Where (g => g.transform.parent == null && !g.keepOnLoad)) DestroyNow (g);
			doomed.RemoveAll (d => d.obj.destroyed);
			sceneIndex = index;
			if (op != null) { op.progress = 1; op.isDone = true; }
			EngineHost.BuildScene?.Invoke (index);
			SceneManager.RaiseLoaded (index);
		}

		// ---- Instantiate ----
		internal static Object Clone (Object original, Vector3? position, Quaternion? rotation, Transform parent)
		{
			if (!original) throw new ArgumentException ("The Object you want to instantiate is null.");
			GameObject src = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object> ();
			cloning++;
			GameObject copy;
			try {
				copy = CloneTree (src, map);
				copy.name = src.name + "(Clone)";
				foreach (var pair in map.ToList ())
					if (pair.Key is Component c && !(c is Transform)) CopyFields (c, (Component)pair.Value, map);
				if (parent != null) copy.transform.SetParent (parent, false);
				if (position.HasValue) copy.transform.position = position.Value;
				if (rotation.HasValue) copy.transform.rotation = rotation.Value;
			} finally { cloning--; }
			if (copy.activeInHierarchy) Activated (copy);
			return map[original];
		}

		static GameObject CloneTree (GameObject src, Dictionary<Object, Object> map)
		{
			var go = new GameObject (src.name) { tag = src.tag, layer = src.layer };
			go.activeSelfFlag = src.activeSelfFlag;
			if (src.transform is RectTransform) go.AddComponent<RectTransform> ();
			CopyFields (src.transform, go.transform, map);
			map[src] = go;
			map[src.transform] = go.transform;
			foreach (Component c in src.components) {
				if (c is Transform || c.destroyed) continue;
				var nc = (Component)Activator.CreateInstance (c.GetType (), true);
				nc.go = go;
				if (c is Behaviour b) ((Behaviour)nc).enabledFlag = b.enabledFlag;
				go.components.Add (nc);
				map[c] = nc;
			}
			foreach (Transform child in src.transform.children) {
				GameObject cc = CloneTree (child.gameObject, map);
				cc.transform.parentT = go.transform;
				go.transform.children.Add (cc.transform);
			}
			return go;
		}

		static void CopyFields (object src, object dst, Dictionary<Object, Object> map)
		{
			for (Type t = src.GetType (); t != null && t != typeof (object); t = t.BaseType) {
				bool engine = t.Assembly == typeof (Engine).Assembly;
				foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (f.IsNotSerialized || f.IsInitOnly) continue;
					if (!engine && !f.IsPublic && f.GetCustomAttribute<SerializeField> () == null) continue;
					if (!engine && !Serializable (f.FieldType)) continue;
					f.SetValue (dst, CloneValue (f.GetValue (src), map));
				}
			}
		}

		static bool Serializable (Type t) =>
			t.IsPrimitive || t.IsEnum || t == typeof (string) || t.IsValueType || typeof (Object).IsAssignableFrom (t)
			|| t.IsArray && Serializable (t.GetElementType ())
			|| t.IsGenericType && t.GetGenericTypeDefinition () == typeof (List<>) && Serializable (t.GetGenericArguments ()[0])
			|| t.IsClass && t.IsSerializable && !typeof (Delegate).IsAssignableFrom (t) && !(t.IsGenericType);

		static object CloneValue (object v, Dictionary<Object, Object> map)
		{
			switch (v) {
			// A null field stays null in the copy, while Unity's serializer, which keeps no nulls
			// for serializable classes, gives the clone a fresh instance.
			case null: return null;
			case Object o: return map.TryGetValue (o, out Object m) ? m : o;
			case string _: return v;
			case Array a:
				var na = Array.CreateInstance (a.GetType ().GetElementType (), a.Length);
				for (int i = 0; i < a.Length; i++) na.SetValue (CloneValue (a.GetValue (i), map), i);
				return na;
			case IList l when v.GetType ().IsGenericType:
				var nl = (IList)Activator.CreateInstance (v.GetType ());
				foreach (object x in l) nl.Add (CloneValue (x, map));
				return nl;
			case Delegate d:
				return d.Target is Object t && map.TryGetValue (t, out Object nt) ? Delegate.CreateDelegate (d.GetType (), nt, d.Method) : d;
			}
			Type type = v.GetType ();
			if (type.IsValueType || !type.IsSerializable) return v;
			object copy = Activator.CreateInstance (type, true);
			CopyFields (v, copy, map);
			return copy;
		}
	}

	/// <summary>The host's side of the stand-in: the example and the tests play the engine with it.</summary>
	public static class EngineHost
	{
		/// <summary>Called with the build index as a scene loads, before SceneManager.sceneLoaded: builds its objects.</summary>
		public static Action<int> BuildScene;
		public static readonly List<Exception> Exceptions = new List<Exception> ();
		public static bool QuitCalled { get; internal set; }

		/// <summary>Ends every object and resets time, input, screen and scene to a fresh start in scene 0.</summary>
		public static void Reset ()
		{
			Engine.Reset ();
			Exceptions.Clear ();
			BuildScene = null;
			SceneManager.sceneLoaded = null;
			QuitCalled = false;
			Time.Reset ();
			Input.Reset ();
			Physics.Reset ();
			Cursor.visible = true;
			Screen.width = 1920; Screen.height = 1080;
			QualitySettings.currentLevel = QualityLevel.Fantastic;
		}

		public static void Step (int frames = 1, float dt = 1f / 60f) { for (int i = 0; i < frames; i++) Engine.Frame (dt); }
		public static void Run (float seconds, float dt = 1f / 60f) { Step ((int)Math.Ceiling (seconds / dt - 1e-4), dt); }

		/// <summary>Loads a scene as the game would and runs the frame in which it arrives.</summary>
		public static void LoadScene (int index) { SceneManager.LoadScene (index); Step (); }

		public static string PersistentDataPath { get => Application.persistentPath; set => Application.persistentPath = value; }
		public static void SetScreen (int width, int height) { Screen.width = width; Screen.height = height; }

		/// <summary>A new prefab: not in the scene, never updated or found, kept across loads.</summary>
		public static GameObject NewAsset (string name, params Type[] components)
		{
			var go = new GameObject (name) { asset = true };
			foreach (Type t in components) go.AddComponent (t);
			return go;
		}
		public static GameObject MarkAsset (GameObject go) { go.transform.SetParent (null); go.asset = true; return go; }

		// Input of the next frame: held states stay until changed.
		public static void Key (KeyCode key, bool held) { Input.Set (Input.nextKeys, key, held); }
		public static void Button (string name, bool held) { Input.Set (Input.nextButtons, name, held); }
		public static void Mouse (int button, bool held) { Input.Set (Input.nextMouse, button, held); }
		public static void Axis (string name, float value) { Input.axes[name] = value; }
		public static Vector3 MousePosition { set => Input.mousePosition = value; }
		/// <summary>Presses a key (or button) for one frame and releases it after.</summary>
		public static void Tap (KeyCode key) { Key (key, true); Step (); Key (key, false); Step (); }
		public static void Tap (string button) { Button (button, true); Step (); Button (button, false); Step (); }

		public static IReadOnlyList<AudioClip> OneShots (AudioSource source) => source.oneShots;
		public static bool Updated (MonoBehaviour mb) => mb.started;
		public static int SceneIndex => Engine.sceneIndex;
	}
}
