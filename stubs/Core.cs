// Stands in for the Unity engine: objects, components, transforms and scripts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityStandIn;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objName;
		public virtual string name { get => objName; set => objName = value; }

		static bool Dead (Object o) => (object)o == null || o.destroyed;
		public static implicit operator bool (Object o) => !Dead (o);
		public static bool operator == (Object a, Object b) => Dead (a) || Dead (b) ? Dead (a) && Dead (b) : ReferenceEquals (a, b);
		public static bool operator != (Object a, Object b) => !(a == b);
		public override bool Equals (object o) => o is Object u ? this == u : o == null && Dead (this);
		public override int GetHashCode () => base.GetHashCode ();
		/// <summary>
		/// Gives the bare name, while Unity appends the type in parentheses, as in "Cube
		/// (UnityEngine.GameObject)".
		/// </summary>
		public override string ToString () => name;

		public static Object Instantiate (Object original) => Engine.Clone (original, null, null, null);
		public static Object Instantiate (Object original, Transform parent) => Engine.Clone (original, null, null, parent);
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) => Engine.Clone (original, position, rotation, null);
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation, Transform parent) => Engine.Clone (original, position, rotation, parent);
		public static T Instantiate<T> (T original) where T : Object => (T)Engine.Clone (original, null, null, null);
		public static T Instantiate<T> (T original, Transform parent) where T : Object => (T)Engine.Clone (original, null, null, parent);
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object => (T)Engine.Clone (original, position, rotation, null);
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object => (T)Engine.Clone (original, position, rotation, parent);

		public static void Destroy (Object obj) { Destroy (obj, 0); }
		public static void Destroy (Object obj, float t) { if (obj) Engine.ScheduleDestroy (obj, t); }
		public static void DestroyImmediate (Object obj) { if (obj) Engine.DestroyNow (obj); }
		public static void DontDestroyOnLoad (Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			// A child in a hierarchy marks its root to survive loads here, whereas Unity applies
			// DontDestroyOnLoad only to root objects and warns for children.
			if (go) go.transform.root.gameObject.keepOnLoad = true;
		}
		public static T FindObjectOfType<T> () where T : Object => FindObjectsOfType<T> ().FirstOrDefault ();
		public static T[] FindObjectsOfType<T> () where T : Object => FindObjectsOfType (typeof (T)).Cast<T> ().ToArray ();
		public static Object[] FindObjectsOfType (Type type)
		{
			var found = new List<Object> ();
			foreach (GameObject go in Engine.SceneObjects ()) {
				if (!go.activeInHierarchy) continue;
				if (type.IsInstanceOfType (go)) found.Add (go);
				foreach (Component c in go.components)
					if (type.IsInstanceOfType (c)) found.Add (c);
			}
			return found.ToArray ();
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool activeSelfFlag = true, asset, keepOnLoad;
		Transform tr;
		public string tag = "Untagged";
		public int layer;

		public GameObject () : this ("New Game Object") { }
		public GameObject (string name, params Type[] types)
		{
			this.name = name;
			tr = types.Contains (typeof (RectTransform)) ? new RectTransform () : new Transform ();
			tr.go = this;
			components.Add (tr);
			Engine.objects.Add (this);
			foreach (Type t in types)
				if (t != typeof (RectTransform) && t != typeof (Transform)) AddComponent (t);
		}

		public Transform transform => tr;
		public GameObject gameObject => this;
		public bool activeSelf => activeSelfFlag;
		public bool activeInHierarchy => activeSelfFlag && !destroyed && (tr.parent == null || tr.parent.gameObject.activeInHierarchy);
		[Obsolete ("Old Unity API, kept for the scripts that call it.")] public bool active { get => activeInHierarchy; set => SetActive (value); }
		internal bool IsAsset => tr.root.gameObject.asset;
		public bool CompareTag (string t) => tag == t;

		public void SetActive (bool value)
		{
			if (value == activeSelfFlag) return;
			bool was = activeInHierarchy;
			activeSelfFlag = value;
			if (!was && activeInHierarchy) Engine.Activated (this);
			else if (was && !activeInHierarchy) Engine.Deactivated (this);
		}

		public T AddComponent<T> () where T : Component => (T)AddComponent (typeof (T));
		public Component AddComponent (Type type)
		{
			if (type == typeof (RectTransform) && !(tr is RectTransform)) {
				var rt = new RectTransform ();
				rt.TakeOver (tr);
				components[components.IndexOf (tr)] = rt;
				tr.destroyed = true;
				tr = rt;
				return rt;
			}
			var c = (Component)Activator.CreateInstance (type, true);
			c.go = this;
			components.Add (c);
			foreach (RequireComponent rc in type.GetCustomAttributes (typeof (RequireComponent), true))
				foreach (Type need in new[] { rc.m_Type0, rc.m_Type1 })
					if (need != null && GetComponent (need) == null) AddComponent (need);
			Engine.Added (c);
			return c;
		}

		public T GetComponent<T> () => (T)(object)GetComponent (typeof (T));
		public Component GetComponent (Type type) => components.FirstOrDefault (c => !c.destroyed && type.IsInstanceOfType (c));
		public Component GetComponent (string type) => components.FirstOrDefault (c => !c.destroyed && c.GetType ().Name == type);
		public T[] GetComponents<T> () => components.Where (c => !c.destroyed && c is T).Cast<T> ().ToArray ();
		public T GetComponentInChildren<T> () => GetComponentInChildren<T> (false);
		public T GetComponentInChildren<T> (bool includeInactive) => GetComponentsInChildren<T> (includeInactive).FirstOrDefault ();
		public Component GetComponentInChildren (Type t) => GetComponentsInChildren<Component> (false).FirstOrDefault (t.IsInstanceOfType);
		public T[] GetComponentsInChildren<T> () => GetComponentsInChildren<T> (false);
		public T[] GetComponentsInChildren<T> (bool includeInactive)
		{
			var list = new List<T> ();
			Collect (this, list, includeInactive);
			return list.ToArray ();
		}
		static void Collect<T> (GameObject go, List<T> list, bool inactive)
		{
			if (!inactive && !go.activeInHierarchy && !go.IsAsset) return;
			if (!inactive && go.IsAsset && !go.activeSelf) return;
			list.AddRange (go.GetComponents<T> ());
			foreach (Transform child in go.transform.children.ToArray ()) Collect (child.gameObject, list, inactive);
		}
		/// <summary>Calls the method on every script of this object (the host sends OnParticleCollision this way).</summary>
		public void SendMessage (string method, object value)
		{
			// A method that no script has is skipped silently, unlike Unity's default, which logs
			// an error when nothing receives the message.
			foreach (MonoBehaviour mb in GetComponents<MonoBehaviour> ()) Engine.Call (mb, method, value);
		}
		public T GetComponentInParent<T> ()
		{
			for (Transform t = tr; t != null; t = t.parent) {
				T c = t.gameObject.GetComponent<T> ();
				// Inactive objects on the way up are searched too, while Unity's parameterless
				// GetComponentInParent returns only components on active objects.
				if (c != null && !(c is Object o && !o)) return c;
			}
			return default;
		}


		public static GameObject Find (string name)
		{
			if (name.Contains ('/')) {
				string[] parts = name.Trim ('/').Split ('/');
				foreach (GameObject root in Engine.SceneObjects ().Where (g => g.transform.parent == null && g.name == parts[0] && g.activeInHierarchy)) {
					Transform t = root.transform.Find (string.Join ("/", parts.Skip (1)));
					if (parts.Length == 1) return root;
					if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
				}
				return null;
			}
			return Engine.SceneObjects ().FirstOrDefault (g => g.name == name && g.activeInHierarchy);
		}
		public static GameObject FindWithTag (string tag) => FindGameObjectsWithTag (tag).FirstOrDefault ();
		public static GameObject FindGameObjectWithTag (string tag) => FindWithTag (tag);
		public static GameObject[] FindGameObjectsWithTag (string tag) => Engine.SceneObjects ().Where (g => g.tag == tag && g.activeInHierarchy).ToArray ();
	}

	public class Component : Object
	{
		[NonSerialized] internal GameObject go;
		public GameObject gameObject => go;
		public Transform transform => go?.transform;
		public override string name { get => go.name; set => go.name = value; }
		public string tag { get => go.tag; set => go.tag = value; }
		public bool CompareTag (string t) => go.tag == t;
		public T GetComponent<T> () => go.GetComponent<T> ();
		public Component GetComponent (Type type) => go.GetComponent (type);
		public Component GetComponent (string type) => go.GetComponent (type);
		public T[] GetComponents<T> () => go.GetComponents<T> ();
		public T GetComponentInChildren<T> () => go.GetComponentInChildren<T> ();
		public T GetComponentInChildren<T> (bool includeInactive) => go.GetComponentInChildren<T> (includeInactive);
		public T[] GetComponentsInChildren<T> () => go.GetComponentsInChildren<T> ();
		public T[] GetComponentsInChildren<T> (bool includeInactive) => go.GetComponentsInChildren<T> (includeInactive);
		public T GetComponentInParent<T> () => go.GetComponentInParent<T> ();
		public void SendMessage (string method, object value) { go.SendMessage (method, value); }
	}

	public class Behaviour : Component
	{
		[NonSerialized] internal bool awoken, started, enabledFlag = true;
		public bool enabled {
			get => enabledFlag;
			set {
				if (value == enabledFlag) return;
				enabledFlag = value;
				if (this is MonoBehaviour mb && go != null && go.activeInHierarchy && awoken) Engine.Call (mb, value ? "OnEnable" : "OnDisable", null);
			}
		}
	}

	public class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal Stack<IEnumerator> stack = new Stack<IEnumerator> ();
		internal object waitFor;
		internal bool done;
		internal int frame;
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke (string method, float time) { Engine.invokes.Add (new Engine.Invocation { owner = this, method = method, at = Time.time + time, rate = -1 }); }

		public Coroutine StartCoroutine (IEnumerator routine) => Engine.StartCoroutine (this, routine);
		public Coroutine StartCoroutine (string method) => Engine.StartCoroutine (this, (IEnumerator)Engine.Call (this, method, null));
	}

	public enum Space { World, Self }

	public class Transform : Component, IEnumerable
	{
		[NonSerialized] internal Transform parentT;
		[NonSerialized] internal readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		internal void TakeOver (Transform old)
		{
			go = old.go; localPosition = old.localPosition; localRotation = old.localRotation; localScale = old.localScale;
			parentT = old.parentT;
			if (parentT != null) parentT.children[parentT.children.IndexOf (old)] = this;
			children.AddRange (old.children);
			foreach (Transform c in children) c.parentT = this;
		}

		public Transform parent { get => parentT; set => SetParent (value, true); }
		public Transform root => parentT == null ? this : parentT.root;
		public int childCount => children.Count;
		public Transform GetChild (int index) => children[index];
		public IEnumerator GetEnumerator () => children.ToList ().GetEnumerator ();
		public void SetParent (Transform p) { SetParent (p, true); }
		public void SetParent (Transform p, bool worldPositionStays)
		{
			Vector3 pos = position, scale = lossyScale;
			Quaternion rot = rotation;
			bool was = go.activeInHierarchy;
			parentT?.children.Remove (this);
			parentT = p;
			p?.children.Add (this);
			if (worldPositionStays) {
				position = pos; rotation = rot;
				Vector3 ps = p == null ? Vector3.one : p.lossyScale;
				localScale = new Vector3 (Div (scale.x, ps.x), Div (scale.y, ps.y), Div (scale.z, ps.z));
			}
			if (!was && go.activeInHierarchy) Engine.Activated (go);
			else if (was && !go.activeInHierarchy) Engine.Deactivated (go);
		}
		static float Div (float a, float b) => Mathf.Abs (b) < 1e-9f ? a : a / b;
		public Transform Find (string n)
		{
			Transform t = this;
			foreach (string part in n.Split ('/')) {
				t = t.children.FirstOrDefault (c => c.name == part);
				if (t == null) return null;
			}
			return t;
		}
		[Obsolete ("Old Unity API, kept for the scripts that call it.")] public Transform FindChild (string n) => Find (n);

		public Vector3 position {
			get => parentT == null ? localPosition : parentT.TransformPoint (localPosition);
			set => localPosition = parentT == null ? value : parentT.InverseTransformPoint (value);
		}
		public Quaternion rotation {
			get => parentT == null ? localRotation : parentT.rotation * localRotation;
			set => localRotation = parentT == null ? value : Quaternion.Inverse (parentT.rotation) * value;
		}
		public Vector3 lossyScale => parentT == null ? localScale : Vector3.Scale (parentT.lossyScale, localScale);
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler (value); }
		public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler (value); }
		public Vector3 forward { get => rotation * Vector3.forward; set => rotation = Quaternion.LookRotation (value); }
		public Vector3 right => rotation * Vector3.right;
		public Vector3 up => rotation * Vector3.up;

		public Vector3 TransformPoint (Vector3 p)
		{
			Vector3 v = localPosition + localRotation * Vector3.Scale (localScale, p);
			return parentT == null ? v : parentT.TransformPoint (v);
		}
		public Vector3 InverseTransformPoint (Vector3 p)
		{
			Vector3 v = parentT == null ? p : parentT.InverseTransformPoint (p);
			v = Quaternion.Inverse (localRotation) * (v - localPosition);
			return new Vector3 (Div (v.x, localScale.x), Div (v.y, localScale.y), Div (v.z, localScale.z));
		}

		public void Translate (Vector3 t) { Translate (t, Space.Self); }
		public void Translate (float x, float y, float z) { Translate (new Vector3 (x, y, z), Space.Self); }
		public void Translate (float x, float y, float z, Space space) { Translate (new Vector3 (x, y, z), space); }
		public void Translate (Vector3 t, Space space) { position += space == Space.Self ? rotation * t : t; }
		public void Rotate (Vector3 euler) { Rotate (euler, Space.Self); }
		public void Rotate (float x, float y, float z) { Rotate (new Vector3 (x, y, z), Space.Self); }
		public void Rotate (float x, float y, float z, Space space) { Rotate (new Vector3 (x, y, z), space); }
		public void Rotate (Vector3 euler, Space space)
		{
			Quaternion q = Quaternion.Euler (euler);
			if (space == Space.Self) localRotation = localRotation * q;
			else rotation = q * rotation;
		}
		public void Rotate (Vector3 axis, float angle) { Rotate (axis, angle, Space.Self); }
		public void Rotate (Vector3 axis, float angle, Space space)
		{
			if (space == Space.Self) localRotation = localRotation * Quaternion.AngleAxis (angle, axis);
			else rotation = Quaternion.AngleAxis (angle, axis) * rotation;
		}
		public void LookAt (Transform target) { LookAt (target.position); }
		public void LookAt (Vector3 target) { LookAt (target, Vector3.up); }
		public void LookAt (Vector3 target, Vector3 up)
		{
			if ((target - position).sqrMagnitude > 1e-12f) rotation = Quaternion.LookRotation (target - position, up);
		}
	}
}
