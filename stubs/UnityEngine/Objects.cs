// Stand-in for Unity's object model (Object, GameObject, Component, Transform, Behaviour, MonoBehaviour):
// lifetime, lookups, cloning, messages, Invoke and coroutines, as the scripts use them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;
		public virtual string name { get => objectName; set => objectName = value; }

		/// <summary>A destroyed object counts as null, as in Unity.</summary>
		public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
		public static bool operator ==(Object a, Object b) => (!a || !b) ? (!a && !b) : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object other) => other is Object o ? this == o : other == null && !this;
		public override int GetHashCode() => base.GetHashCode();
		public override string ToString() => name;

		public static Object Instantiate(Object original) => Clone(original, null, null);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Clone(original, position, rotation);

		/// <summary>Copies the object with its children and its components' fields; references inside the copy point
		/// at the copy. The copy enters the scene at once; a Transform original gives back the copy's Transform.</summary>
		static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject copy = source.CloneTree(null, map);
			copy.name = source.name + "(Clone)";
			foreach (Component c in map.Values.OfType<Component>())
				for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.GetValue(c) is Object o && map.TryGetValue(o, out Object mapped))
							f.SetValue(c, mapped);
			if (position.HasValue)
			{
				copy.transform.position = position.Value;
				copy.transform.rotation = rotation.Value;
			}
			PlayerLoop.Awaken(copy);
			return original is Component component ? map[component] : copy;
		}

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj) => PlayerLoop.destroyQueue.Add(obj);
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		internal readonly List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		/// <summary>A new object enters the running scene; the scene builders mark templates with PlayerLoop.Prefab.</summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)Attach(new Transform());
			PlayerLoop.sceneObjects.Add(this);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		/// <summary>
		/// This only flips the flag, whereas Unity also sends OnEnable or OnDisable to the object's
		/// behaviours.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;

		Component Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		/// <summary>A behaviour added to a running scene object gets Awake at once.</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = (T)Attach(new T());
			if (c is MonoBehaviour mb && PlayerLoop.sceneObjects.Contains(this) && !PlayerLoop.building && activeInHierarchy)
				PlayerLoop.Send(mb, "Awake");
			return c;
		}

		internal GameObject CloneTree(Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(name) { tag = tag, layer = layer, activeSelf = activeSelf };
			map[this] = copy;
			map[transform] = copy.transform;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			foreach (Component c in components.Where(c => c != transform))
				map[c] = copy.Attach(c.CloneFor());
			foreach (Transform child in transform.children)
				child.gameObject.CloneTree(copy.transform, map);
			return copy;
		}

		internal void MarkDestroyed()
		{
			destroyed = true;
			foreach (Component c in components) c.destroyed = true;
		}

		internal IEnumerable<GameObject> Tree() => new[] { this }.Concat(transform.children.SelectMany(c => c.gameObject.Tree()));
		IEnumerable<T> ActiveTree<T>() => Tree().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>());

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T GetComponentInChildren<T>() => ActiveTree<T>().FirstOrDefault();
		public T[] GetComponentsInChildren<T>() => ActiveTree<T>().ToArray();
		public void SendMessageUpwards(string methodName, object value, SendMessageOptions options) => transform.SendMessageUpwards(methodName, value, options);

		static IEnumerable<GameObject> Active => PlayerLoop.sceneObjects.Where(g => g.activeInHierarchy).ToList();
		/// <summary>
		/// This matches the whole name only, whereas Unity's Find also takes a path such as
		/// parent/child.
		/// </summary>
		public static GameObject Find(string name) => Active.FirstOrDefault(g => g.name == name);
		/// <summary>
		/// A tag that no object has gives null or an empty array here, whereas Unity throws for a
		/// tag that is not defined in its tag list.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) => Active.FirstOrDefault(g => g.tag == tag);
		public static GameObject[] FindGameObjectsWithTag(string tag) => Active.Where(g => g.tag == tag).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public AudioSource audio => GetComponent<AudioSource>();
		public GUIText guiText => GetComponent<GUIText>();
		public T GetComponent<T>() => gameObject.GetComponent<T>();

		internal virtual Component CloneFor()
		{
			var c = (Component)MemberwiseClone();
			c.destroyed = false;
			return c;
		}

		/// <summary>Calls the method on every MonoBehaviour of this object and its parents; an int reaches a
		/// float parameter.</summary>
		public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			for (Transform t = transform; t != null; t = t.parent)
				foreach (MonoBehaviour mb in t.gameObject.components.OfType<MonoBehaviour>().ToList())
					received |= PlayerLoop.Send(mb, methodName, value);
			// Unity logs a missing receiver as an error and carries on, whereas this stub throws.
			if (!received && options == SendMessageOptions.RequireReceiver)
				throw new InvalidOperationException("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		/// <summary>Setting the parent keeps the world position and rotation.</summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
		public Vector3 forward => rotation * Vector3.forward;

		public void Rotate(Vector3 eulers) => Rotate(eulers, Space.Self);
		public void Rotate(Vector3 eulers, Space relativeTo)
		{
			if (relativeTo == Space.Self) localRotation = localRotation * Quaternion.Euler(eulers);
			else rotation = Quaternion.Euler(eulers) * rotation;
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// This is a plain flag here, whereas in Unity setting it calls OnEnable or OnDisable.
		/// </summary>
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal override Component CloneFor()
		{
			var c = (MonoBehaviour)base.CloneFor();
			c.started = false;
			return c;
		}

		public static void print(object message) => Debug.Log(message);

		/// <summary>Calls the named method after the delay, in scaled time.</summary>
		public void Invoke(string methodName, float time) =>
			PlayerLoop.invokes.Add(new PlayerLoop.Invocation { target = this, method = methodName, due = Time.time + time });
		public void CancelInvoke() => PlayerLoop.invokes.RemoveAll(i => i.target == this);
		public void CancelInvoke(string methodName) => PlayerLoop.invokes.RemoveAll(i => i.target == this && i.method == methodName);

		/// <summary>Runs the routine to its first yield now, then resumes it once a frame from the next.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var c = new Coroutine { owner = this, routine = routine, frame = PlayerLoop.frameCount };
			if (routine.MoveNext()) PlayerLoop.coroutines.Add(c);
			return c;
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal int frame;
	}
}
