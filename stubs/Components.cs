// Stands in for the Unity engine: sound, animation, navigation, particles, lights, renderers and cameras.
// They hold their state; none plays, shows or draws anything.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		[NonSerialized] internal List<AudioClip> oneShots = new List<AudioClip> ();
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
		public void Pause () { isPlaying = false; }
		public void Stop () { isPlaying = false; }
		public void PlayOneShot (AudioClip c) { oneShots.Add (c); }
		/// <summary>
		/// The volume scale is ignored and the clip is only recorded, whereas Unity plays that shot
		/// at the clip's volume times the scale.
		/// </summary>
		public void PlayOneShot (AudioClip c, float volumeScale) { oneShots.Add (c); }
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1;
	}

	public struct AnimatorStateInfo
	{
		internal string state;
		public bool IsName (string name) => state == name;
	}

	public class Animator : Behaviour
	{
		[NonSerialized] Dictionary<string, object> values = new Dictionary<string, object> ();
		[NonSerialized] internal string state;
		public float speed = 1;
		public void SetBool (string n, bool v) { values[n] = v; }
		public bool GetBool (string n) => values.TryGetValue (n, out object v) && (bool)v;
		public void SetFloat (string n, float v) { values[n] = v; }
		public float GetFloat (string n) => values.TryGetValue (n, out object v) ? (float)v : 0;
		public void SetInteger (string n, int v) { values[n] = v; }
		public int GetInteger (string n) => values.TryGetValue (n, out object v) ? (int)v : 0;
		/// <summary>
		/// The trigger stays true until it is set again, whereas Unity clears a trigger once a
		/// transition consumes it.
		/// </summary>
		public void SetTrigger (string n) { values[n] = true; }
		public void Play (string s) { state = s; }
		public void Play (string s, int layer) { state = s; }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layer) => new AnimatorStateInfo { state = state };
	}

	/// <summary>Moves straight toward its destination at speed, facing its way: no mesh, no obstacles.</summary>
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f, angularSpeed = 120, stoppingDistance;
		public bool isStopped;
		[NonSerialized] bool hasPath;
		[NonSerialized] Vector3 dest;
		public Vector3 velocity { get; set; }
		public Vector3 destination { get => dest; set => SetDestination (value); }
		public float remainingDistance => hasPath ? Vector3.Distance (transform.position, dest) : 0;
		public bool SetDestination (Vector3 target) { dest = target; hasPath = true; return true; }

		internal void Move (float dt)
		{
			velocity = Vector3.zero;
			if (!hasPath || isStopped || dt <= 0) return;
			Vector3 to = dest - transform.position;
			float left = to.magnitude - stoppingDistance;
			if (left <= 1e-4f) return;
			Vector3 dir = to / to.magnitude;
			float step = MathF.Min (speed * dt, left);
			transform.position += dir * step;
			velocity = dir * (step / dt);
			Vector3 flat = new Vector3 (dir.x, 0, dir.z);
			if (flat.sqrMagnitude > 1e-8f) transform.rotation = Quaternion.LookRotation (flat);
		}
	}

	public class ParticleSystem : Component
	{
		[Obsolete ("Old Unity API, kept for the scripts that call it.")] public float startLifetime = 5, startSpeed = 5, gravityModifier, emissionRate = 10;
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
		public void Pause () { isPlaying = false; }
	}

	public class Light : Behaviour
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		internal bool enabledFlag = true;
		public bool enabled { get => enabledFlag; set => enabledFlag = value; }
		public Material material = new Material ();
		public Material[] materials = { new Material () };
	}
	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { }

	public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }
	public class Canvas : Behaviour
	{
		public RenderMode renderMode;
		public Camera worldCamera;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public static Camera main {
			get {
				foreach (GameObject g in UnityStandIn.Engine.SceneObjects ())
					if (g.tag == "MainCamera" && g.activeInHierarchy) {
						Camera c = g.GetComponent<Camera> ();
						if (c != null && c.enabled) return c;
					}
				return null;
			}
		}
		public Ray ScreenPointToRay (Vector3 p)
		{
			float tan = MathF.Tan (fieldOfView * Mathf.Deg2Rad / 2), aspect = (float)Screen.width / Screen.height;
			var local = new Vector3 ((2 * p.x / Screen.width - 1) * tan * aspect, (2 * p.y / Screen.height - 1) * tan, 1);
			// The ray starts at the camera's own position, while Unity's starts on the camera's
			// near clip plane.
			return new Ray (transform.position, transform.rotation * local);
		}
	}
}
