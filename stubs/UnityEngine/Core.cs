// Stand-in for the core of the Unity engine (UnityEngine): objects, GameObjects and their
// components, the transform hierarchy, MonoBehaviour and coroutines. Engine.cs runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		/// <summary>
		/// The object is marked gone at once, unlike Unity, which destroys it after the current
		/// Update loop, so code later in the same frame no longer finds it.
		/// </summary>
		public static void Destroy(Object obj)
		{
			Engine.Destroy(obj);
		}

		/// <summary>
		/// The clone gets only a name, the prefab's tag and scale, and the given position; no
		/// components or children are copied and the rotation is ignored, unlike Unity, which
		/// copies the whole object.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject prefab = (GameObject)original;
			GameObject clone = new GameObject(prefab.name + "(Clone)");
			clone.tag = prefab.tag;
			clone.transform.localScale = prefab.transform.localScale;
			clone.transform.position = position;
			return clone;
		}

		public override string ToString()
		{
			return name;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;
		bool active = true;

		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform { get; private set; }

		// A live object is in the scene: not destroyed, and not set aside as a prefab.
		internal bool live { get { return !destroyed && active; } }

		public void SetActive(bool value)
		{
			active = value;
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject gameObject in Engine.objects)
				if (gameObject.live && gameObject.name == name)
					return gameObject;
			return null;
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			foreach (Component component in components)
				if (type.IsInstanceOfType(component))
					return component;
			return null;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public void SendMessage(string methodName)
		{
			Engine.Send(this, methodName);
		}

		public void SendMessage(string methodName, object value)
		{
			Engine.Send(this, methodName, value);
		}
	}

	public class Component : Object
	{
		internal bool removed;

		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public string tag
		{
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		internal bool alive { get { return !removed && gameObject.live; } }

		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
		public Rigidbody2D rigidbody2D { get { return gameObject.GetComponent<Rigidbody2D>(); } }
		public Collider collider { get { return gameObject.GetComponent<Collider>(); } }

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	/// <summary>
	/// Position is the parent's position plus localPosition scaled by the parent's world scale, so a
	/// child's offset mirrors when the parent's x scale is negative. Rotation is not kept.
	/// </summary>
	public class Transform : Component
	{
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

		public Vector3 lossyScale
		{
			get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); }
		}

		public Vector3 position
		{
			get
			{
				if (parentTransform == null)
					return localPosition;
				return parentTransform.position + Vector3.Scale(parentTransform.lossyScale, localPosition);
			}
			set
			{
				if (parentTransform == null)
				{
					localPosition = value;
					return;
				}
				Vector3 scale = parentTransform.lossyScale;
				Vector3 offset = value - parentTransform.position;
				localPosition = new Vector3(offset.x / scale.x, offset.y / scale.y, offset.z / scale.z);
			}
		}

		// Setting the parent keeps the world position, as Unity does.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
				position = world;
			}
		}

		internal IEnumerable<Transform> Children { get { return children; } }

		/// <summary>
		/// Inactive children are skipped, unlike Unity's Transform.Find, which finds them too.
		/// </summary>
		public Transform Find(string name)
		{
			foreach (Transform child in children)
				if (child.gameObject.live && child.name == name)
					return child;
			return null;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine(this, routine);
			Engine.Advance(coroutine);
			return coroutine;
		}
	}

	public sealed class Coroutine
	{
		internal readonly MonoBehaviour owner;
		internal readonly IEnumerator routine;
		internal double resumeAt;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
