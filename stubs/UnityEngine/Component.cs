// Stand-in for the Unity engine: Component, Behaviour, MonoBehaviour and Transform.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject _gameObject;
		internal bool awoken;
		internal bool started;

		public GameObject gameObject
		{
			get { return _gameObject; }
		}

		public Transform transform
		{
			get { return _gameObject.transform; }
		}

		public override string name
		{
			get { return _gameObject.name; }
			set { _gameObject.name = value; }
		}

		public T GetComponent<T>() where T : class
		{
			return _gameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>() where T : class
		{
			return _gameObject.GetComponentInChildren<T>();
		}

		internal virtual Component Clone()
		{
			Component c = (Component)MemberwiseClone();
			c.awoken = false;
			c.started = false;
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var c = new Coroutine(this, routine);
			Engine.coroutines.Add(c);
			Engine.Step(c);
			return c;
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine c in Engine.coroutines.ToArray())
			{
				if (c.owner == this)
				{
					c.done = true;
					Engine.coroutines.Remove(c);
				}
			}
		}
	}

	/// <summary>
	/// Position only: no scale, and the rotation is kept for what the screen shows.
	/// </summary>
	public sealed class Transform : Component
	{
		Transform _parent;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Vector3 eulerAngles;

		/// <summary>
		/// A new parent keeps the world position, as in Unity.
		/// </summary>
		public Transform parent
		{
			get { return _parent; }
			set
			{
				Vector3 world = position;
				if ((object)_parent != null)
				{
					_parent.children.Remove(this);
				}
				else
				{
					Engine.roots.Remove(gameObject);
				}
				_parent = value;
				if ((object)value != null)
				{
					value.children.Add(this);
				}
				else if (!gameObject.destroyed)
				{
					Engine.roots.Add(gameObject);
				}
				position = world;
				Engine.Wake(gameObject);
			}
		}

		public Transform root
		{
			get { return (object)_parent == null ? this : _parent.root; }
		}

		public Vector3 position
		{
			get { return (object)_parent == null ? localPosition : _parent.position + localPosition; }
			set { localPosition = (object)_parent == null ? value : value - _parent.position; }
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public void Rotate(Vector3 axis, float angle)
		{
			// Adds axis times angle to the stored angles without wrapping, so z can leave the
			// range 0 to 360. Unity instead composes a rotation about the axis and reports angles
			// within 0 to 360.
			eulerAngles = eulerAngles + axis * angle;
		}
	}
}
