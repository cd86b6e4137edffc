// Stand-in for Unity's object model; a destroyed object equals null, as in Unity.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		internal virtual bool alive { get { return !destroyed; } }

		static bool dead(Object o) { return ReferenceEquals(o, null) || !o.alive; }

		public static implicit operator bool(Object o) { return !dead(o); }
		public static bool operator ==(Object a, Object b) { return dead(a) || dead(b) ? dead(a) && dead(b) : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return this == o as Object; }
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>
		/// Destruction happens at once here, unlike Unity, which waits until the end of the current
		/// frame.
		/// </summary>
		public static void Destroy(Object obj) { if (!dead(obj)) obj.Kill(); }
		internal virtual void Kill() { destroyed = true; }

		public static void DontDestroyOnLoad(Object target)
		{
			Component c = target as Component;
			(c != null ? c.gameObject : (GameObject)target).keep = true;
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (MonoBehaviour b in PlayerLoop.Live())
				if (type.IsInstanceOfType(b)) return b;
			return null;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// The clone is an empty object with no copied components or rotation, unlike Unity,
			// which copies the whole original.
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.transform.position = position;
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool active = true, keep;
		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			PlayerLoop.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		internal bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value) { active = value; }

		public static GameObject Find(string name)
		{
			foreach (GameObject o in PlayerLoop.objects)
				if (o.name == name && o.alive) return o;
			// A name with no live object gives a new empty object here, unlike Unity, which
			// returns null.
			return new GameObject(name);
		}

		public T GetComponent<T>() where T : Component
		{
			T part = Peek<T>();
			if (part != null || typeof(MonoBehaviour).IsAssignableFrom(typeof(T))) return part;
			// A missing built-in part is created and attached here, unlike Unity, where
			// GetComponent returns null.
			return (T)Attach((Component)Activator.CreateInstance(typeof(T)));
		}

		internal T Peek<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T && c.alive) return (T)c;
			return null;
		}

		public T AddComponent<T>() where T : Component, new() { return (T)Attach(new T()); }

		public Component AddComponent(string className) { return Attach((Component)Activator.CreateInstance(typeof(GameObject).Assembly.GetType(className))); }

		internal Component Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour) PlayerLoop.Invoke(c, "Awake", null);
			return c;
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null); }

		public void SendMessage(string methodName, object value)
		{
			if (activeInHierarchy && !Message(methodName, value)) Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		internal bool Message(string methodName, object value)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour && c.alive) received |= PlayerLoop.Invoke(c, methodName, value);
			return received;
		}

		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		internal override void Kill()
		{
			base.Kill();
			foreach (Transform child in transform.children) Destroy(child.gameObject);
			PlayerLoop.objects.Remove(this);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		internal override bool alive { get { return !destroyed && gameObject.alive; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		internal override void Kill()
		{
			base.Kill();
			gameObject.components.Remove(this);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;
		public Vector3 localScale = Vector3.one;
		internal Transform parent;
		internal readonly List<Transform> children = new List<Transform>();

		public Transform GetChild(int index)
		{
			while (children.Count <= index)
			{
				// An index past the last child creates new children here, unlike Unity, which
				// throws.
				GameObject child = new GameObject(name + "/" + children.Count);
				child.transform.parent = this;
				child.transform.position = position;
				children.Add(child.transform);
			}
			return children[index];
		}

		public void Rotate(Vector3 eulers) { eulerAngles = eulerAngles + eulers; }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			PlayerLoop.Run(this, routine);
			return new Coroutine();
		}
	}

	public sealed class Coroutine { }

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame { }

	public sealed class RequireComponent : Attribute
	{
		/// <summary>
		/// The required type is ignored, unlike Unity, which adds that component along with this
		/// one.
		/// </summary>
		public RequireComponent(Type type) { }
	}
}
