// Stands in for Unity's object model (Object, GameObject, Component, Transform): no scenes, no rendering.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		internal bool destroyed;

		public static implicit operator bool(Object o)
		{
			return !ReferenceEquals(o, null) && !o.destroyed;
		}

		public static void Destroy(Object o)
		{
			// Marks the object at once, where Unity destroys it at the end of the frame.
			o.destroyed = true;
			if (o is GameObject g)
			{
				foreach (Component c in g.components)
				{
					c.destroyed = true;
				}
			}
		}

		public static void DontDestroyOnLoad(Object o)
		{
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public virtual Component GetComponent(System.Type type)
		{
			return gameObject.GetComponent(type);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message)
		{
			System.Console.WriteLine(message);
		}

		// Runs the routine to its end at once.
		public virtual void StartCoroutine(IEnumerator routine)
		{
			while (routine.MoveNext())
			{
			}
		}
	}

	public class GameObject : Object
	{
		private static readonly List<GameObject> all = new List<GameObject>();

		internal readonly List<Component> components = new List<Component>();

		public string tag;

		public Transform transform;

		public bool activeSelf = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			all.Add(this);
		}

		public virtual void SetActive(bool value)
		{
			activeSelf = value;
		}

		/// <summary>
		/// Adds the component without calling Awake or OnEnable, which Unity calls at once on an
		/// active object.
		/// </summary>
		public virtual T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public virtual Component GetComponent(System.Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		// The newest match: a scene never finds an older scene's objects.
		public static GameObject Find(string name)
		{
			return all.FindLast(g => g.name == name && g.activeSelf && g);
		}
	}

	public class Transform : Component
	{
		private Transform parentTransform;

		private readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition;

		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent
		{
			get { return parentTransform; }
			// Keeps localPosition, so the world position moves with the new parent; Unity keeps
			// the world position here instead.
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public virtual Transform GetChild(int index)
		{
			return children[index];
		}
	}
}
