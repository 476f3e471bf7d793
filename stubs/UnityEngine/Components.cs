// Stand-in for Unity's built-in components and assets (Camera, plain sphere physics, NavMeshAgent, Animator,
// audio, textures, materials, GUI elements): only the members the scripts, the host and the tests use.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>A plain pinhole camera with a 60° vertical field of view.</summary>
	public class Camera : Behaviour
	{
		/// <summary>
		/// focal is fixed to a 60° field of view from Screen.height when the class loads, whereas
		/// Unity's camera uses its fieldOfView and the current screen size.
		/// </summary>
		static readonly float focal = Screen.height / 2 / (float)Math.Tan(Math.PI / 6);

		/// <summary>The first enabled camera on an active object tagged MainCamera.</summary>
		public static Camera main => PlayerLoop.Live<Camera>().FirstOrDefault(c => c.enabled && c.tag == "MainCamera");
		public static Camera mainCamera => main;

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3(Screen.width / 2f + focal * p.x / p.z, Screen.height / 2f + focal * p.y / p.z, p.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			var p = new Vector3((position.x - Screen.width / 2f) * position.z / focal, (position.y - Screen.height / 2f) * position.z / focal, position.z);
			return transform.position + transform.rotation * p;
		}
	}

	/// <summary>A sphere round its object's position.</summary>
	public class Collider : Component
	{
		public float radius = 0.5f;
	}

	public class Collision
	{
		public Collider collider { get; internal set; }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public float distance { get; internal set; }
	}

	public static class Physics
	{
		public static float minPenetrationForPenalty;
		internal static readonly HashSet<(int, int)> ignored = new HashSet<(int, int)>();
		internal static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		public static void IgnoreLayerCollision(int layer1, int layer2)
		{
			ignored.Add((layer1, layer2));
			ignored.Add((layer2, layer1));
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance) => Raycast(origin, direction, out hitInfo, distance, -1);

		/// <summary>The nearest collider the ray enters within the distance; one that holds the origin is skipped.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = default;
			Vector3 d = direction.normalized;
			foreach (Collider c in PlayerLoop.Live<Collider>().Where(c => (layerMask & (1 << c.gameObject.layer)) != 0))
			{
				Vector3 oc = origin - c.transform.position;
				float b = Vector3.Dot(oc, d), cc = Vector3.Dot(oc, oc) - c.radius * c.radius, disc = b * b - cc;
				if (cc <= 0 || disc < 0) continue;
				float t = -b - (float)Math.Sqrt(disc);
				if (t >= 0 && t <= distance && (hitInfo.collider == null || t < hitInfo.distance))
					hitInfo = new RaycastHit { collider = c, distance = t };
			}
			return hitInfo.collider != null;
		}

		/// <summary>Sends OnCollisionEnter to both sides of a pair that starts to overlap and OnCollisionExit when it parts.</summary>
		internal static void Collide()
		{
			// Unlike in Unity, overlapping colliders are reported with no Rigidbody on either, and
			// nothing pushes them apart.
			var colliders = PlayerLoop.Live<Collider>().ToList();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if (a.gameObject != b.gameObject && !ignored.Contains((a.gameObject.layer, b.gameObject.layer))
						&& Vector3.Distance(a.transform.position, b.transform.position) < a.radius + b.radius)
						now.Add((a, b));
				}
			foreach (var pair in now.Where(p => !touching.Contains(p))) Tell(pair, "OnCollisionEnter");
			foreach (var pair in touching.Where(p => !now.Contains(p) && p.Item1 && p.Item2)) Tell(pair, "OnCollisionExit");
			touching.Clear();
			touching.UnionWith(now);
		}

		static void Tell((Collider a, Collider b) pair, string message)
		{
			PlayerLoop.Broadcast(pair.a.gameObject, message, new Collision { collider = pair.b });
			PlayerLoop.Broadcast(pair.b.gameObject, message, new Collision { collider = pair.a });
		}
	}

	/// <summary>Walks its object straight toward the destination at speed.</summary>
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		internal Vector3? destination;
		internal bool stopped;

		/// <summary>
		/// This always returns true and finds no path, whereas Unity's agent returns false when it
		/// can't reach the target and steers round the navmesh.
		/// </summary>
		public bool SetDestination(Vector3 target)
		{
			destination = target;
			stopped = false;
			return true;
		}

		public void Stop() => stopped = true;

		internal void Move()
		{
			if (stopped || destination == null) return;
			Vector3 gap = destination.Value - transform.position;
			float step = speed * Time.deltaTime;
			transform.position = gap.magnitude <= step ? destination.Value : transform.position + gap.normalized * step;
		}
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		T Get<T>(string name) => parameters.TryGetValue(name, out object v) ? (T)v : default;

		public void SetInteger(string name, int value) => parameters[name] = value;
		public void SetBool(string name, bool value) => parameters[name] = value;
		public void SetFloat(string name, float value) => parameters[name] = value;
		/// <summary>Moves the value toward the target by deltaTime/dampTime of the gap.</summary>
		public void SetFloat(string name, float value, float dampTime, float deltaTime)
		{
			float current = GetFloat(name);
			SetFloat(name, current + (value - current) * Mathf.Clamp01(deltaTime / dampTime));
		}
		public int GetInteger(string name) => Get<int>(name);
		public bool GetBool(string name) => Get<bool>(name);
		public float GetFloat(string name) => Get<float>(name);
	}

	/// <summary>Plays nothing: says on standard output what it would play.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		/// <summary>
		/// isPlaying stays true until Stop, whereas Unity clears it when the clip ends.
		/// </summary>
		public void Play()
		{
			isPlaying = true;
			Console.WriteLine("[audio] play " + clip?.name);
		}

		public void Stop()
		{
			isPlaying = false;
			Console.WriteLine("[audio] stop " + clip?.name);
		}

		public void PlayOneShot(AudioClip oneShot) => Console.WriteLine("[audio] one shot " + oneShot?.name);
		public static void PlayClipAtPoint(AudioClip oneShot, Vector3 position) => Console.WriteLine("[audio] " + oneShot?.name + " at " + position);
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioClip : Object { }
	public class AnimationClip : Object { }
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Projector : Behaviour { }

	public class Shader : Object
	{
		/// <summary>
		/// Every name gives a new shader here, whereas Unity's Find returns null for a shader it
		/// can't find.
		/// </summary>
		public static Shader Find(string name) => new Shader { name = name };
	}

	public class Material : Object
	{
		public Shader shader;
		public Color color = Color.white;
		public Material(Shader shader) { this.shader = shader; name = shader?.name; }
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
	}

	public class GUIText : Behaviour
	{
		public Material material = new Material(null);
	}
}
