// Stand-in for the Unity engine: GameObject, a named holder of components in the hierarchy.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool keep;

		public Transform transform { get; }

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform._gameObject = this;
			components.Add(transform);
			Engine.roots.Add(this);
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Components of an object that becomes active in the hierarchy wake, with those of its
		/// children.
		/// </summary>
		public void SetActive(bool value)
		{
			active = value;
			Engine.Wake(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c._gameObject = this;
			components.Add(c);
			Engine.Wake(this);
			return c;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components)
			{
				T found = c as T;
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		/// <summary>
		/// Searches this object, then its active children, depth first.
		/// </summary>
		public T GetComponentInChildren<T>() where T : class
		{
			T found = GetComponent<T>();
			if (found != null)
			{
				return found;
			}
			foreach (Transform child in transform.children)
			{
				found = child.gameObject.activeInHierarchy ? child.gameObject.GetComponentInChildren<T>() : null;
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		/// <summary>
		/// The first active object of that name, in hierarchy order.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.ActiveObjects())
			{
				if (go.name == name)
				{
					return go;
				}
			}
			return null;
		}

		/// <summary>
		/// Calls the method of that name on every script of the object, with the value when it
		/// takes one.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component c in components.ToArray())
			{
				if (c is MonoBehaviour && !c.destroyed)
				{
					Engine.Send((MonoBehaviour)c, methodName, value);
				}
			}
		}
	}
}
