// Stand-in for the Unity engine: the built-in components and assets the game uses, and the
// coroutine yields. Nothing is drawn or played: the host prints what a player would see and hear.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Sprite : Object
	{
		/// <summary>
		/// A placeholder is one unit square.
		/// </summary>
		public Bounds bounds = new Bounds { size = new Vector3(1, 1, 0) };
	}

	public class AudioClip : Object
	{
	}

	public class SpriteRenderer : Component
	{
		public bool enabled = true;
		public Sprite sprite;
	}

	public class Collider2D : Behaviour
	{
	}

	public class BoxCollider2D : Collider2D
	{
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		/// <summary>
		/// The first enabled camera of the active objects.
		/// </summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.ActiveObjects())
				{
					Camera c = go.GetComponent<Camera>();
					if (c != null && c.enabled)
					{
						return c;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Screen pixels are taken as world units.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return position;
		}
	}

	/// <summary>
	/// Keeps its parameters as state; there are no animations to run.
	/// </summary>
	public class Animator : Behaviour
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		List<string> triggers = new List<string>();

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
		}

		public bool GetBool(string name)
		{
			bool value;
			return bools.TryGetValue(name, out value) && value;
		}

		public void SetTrigger(string name)
		{
			triggers.Remove(name);
			triggers.Add(name);
		}

		/// <summary>
		/// The bools that are on and the triggers set, for the screen.
		/// </summary>
		public override string ToString()
		{
			var on = new List<string>();
			foreach (KeyValuePair<string, bool> pair in bools)
			{
				if (pair.Value)
				{
					on.Add(pair.Key);
				}
			}
			foreach (string trigger in triggers)
			{
				on.Add("trigger " + trigger);
			}
			return string.Join(", ", on);
		}

		internal override Component Clone()
		{
			Animator a = (Animator)base.Clone();
			a.bools = new Dictionary<string, bool>(bools);
			a.triggers = new List<string>(triggers);
			return a;
		}
	}

	/// <summary>
	/// There is no sound device: a sound that plays unmuted is written to the console.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute;
		public float volume = 1;
		public bool loop;

		public void Play()
		{
			Sound(clip, loop ? "music" : "sound");
		}

		public void PlayOneShot(AudioClip sound)
		{
			Sound(sound, "sound");
		}

		void Sound(AudioClip sound, string kind)
		{
			if (!mute && sound != null)
			{
				Console.WriteLine("(" + kind + ": " + sound.name + ")");
			}
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// A running coroutine; yielding it waits until it ends.
	/// </summary>
	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		internal readonly IEnumerator routine;
		internal bool done;
		internal int lastFrame;
		internal float wakeTime;
		internal Coroutine waitFor;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}
	}
}
