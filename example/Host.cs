using System;
using System.Globalization;
using System.Text;
using UnityEngine;

/// <summary>
/// Does the engine's part: loads the scenes, runs frames, acts as the player and prints the
/// screen.
/// </summary>
public static class Host
{
	public const float frameSeconds = 0.1f;
	public const float settleSeconds = 6f;

	/// <summary>
	/// Whether both cards lay on the table after the last frame.
	/// </summary>
	static bool full;

	public static void Start(bool olderStart)
	{
		Scenes.olderStart = olderStart;
		Engine.Reset();
		Engine.SetScenes(Scenes.names, Scenes.Build);
		Engine.LoadScene(0);
	}

	/// <summary>
	/// Runs frames for that much game time, or until the game asks to quit. With show it also
	/// prints the screen when both cards come to lie on the table and before a scene load that the
	/// game asks for.
	/// </summary>
	public static void Run(float seconds, bool show = false)
	{
		Engine.beforeLoad = show ? Show : (Action)null;
		for (float t = 0; t < seconds - frameSeconds / 2 && !Engine.quitRequested; t += frameSeconds)
		{
			Engine.Frame(frameSeconds);
			bool wasFull = full;
			full = FullTable();
			if (show && !wasFull && full)
			{
				Show();
			}
		}
		Engine.beforeLoad = null;
	}

	static bool FullTable()
	{
		return Table.single != null && Table.single.FullTable();
	}

	static void Show()
	{
		Console.WriteLine(Look());
	}

	/// <summary>
	/// A few seconds of game time, enough for the computer's answer and a discard, then the screen.
	/// </summary>
	public static string Settle()
	{
		Run(settleSeconds, true);
		return Look();
	}

	/// <summary>
	/// Acts on one command and gives the screen, or one line saying why it can't.
	/// </summary>
	public static string Command(string line)
	{
		string[] words = line.Trim().Split(new char[]{' '}, 2);
		string arg = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0])
		{
			case "look":
				return Settle();
			case "click":
				return Click(arg);
			case "drag":
				return Drag(arg);
			case "key":
				KeyCode key;
				if (!Enum.TryParse(arg, out key))
				{
					return "No key " + arg + ".";
				}
				Engine.PressKey(key);
				return Settle();
			case "wait":
				float seconds;
				if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
				{
					return "Wait how many seconds?";
				}
				Run(seconds, true);
				return Look();
			case "scene":
				int index = Engine.SceneIndex(arg);
				if (index < 0)
				{
					return "No scene " + arg + ".";
				}
				Engine.LoadScene(index);
				return Settle();
		}
		return "Unknown command: " + line.Trim();
	}

	/// <summary>
	/// An NGUI click: OnPress(true), OnPress(false), OnClick.
	/// </summary>
	static string Click(string name)
	{
		GameObject go = GameObject.Find(name);
		if (go == null)
		{
			return "No object " + name + ".";
		}
		UIButton button = go.GetComponent<UIButton>();
		if (button != null && !button.isEnabled)
		{
			return name + " is disabled.";
		}
		go.SendMessage("OnPress", true);
		go.SendMessage("OnPress", false);
		go.SendMessage("OnClick");
		return Settle();
	}

	/// <summary>
	/// Drags the card onto the table: OnMouseDown, the pointer at the table, OnMouseDrag,
	/// OnMouseUp.
	/// </summary>
	static string Drag(string name)
	{
		GameObject go = GameObject.Find(name);
		GameObject table = GameObject.Find("Table");
		if (go == null || table == null)
		{
			return "No " + (go == null ? "object " + name : "table") + " here.";
		}
		Collider2D collider = go.GetComponent<Collider2D>();
		if (collider == null || !collider.enabled)
		{
			return name + " can't be dragged.";
		}
		go.SendMessage("OnMouseDown");
		Engine.MovePointer(table.transform.position);
		go.SendMessage("OnMouseDrag");
		go.SendMessage("OnMouseUp");
		return Settle();
	}

	/// <summary>
	/// Every active object under its parent, with what a player sees of it. An object whose
	/// collider is off shows its sprite only.
	/// </summary>
	public static string Look()
	{
		var sb = new StringBuilder("== " + Scenes.names[Application.loadedLevel] + (Time.timeScale == 0 ? " (paused)" : "") + " ==\n");
		foreach (GameObject go in Engine.Roots)
		{
			Describe(go, 0, sb);
		}
		return sb.ToString().TrimEnd();
	}

	static void Describe(GameObject go, int depth, StringBuilder sb)
	{
		if (!go.activeSelf)
		{
			return;
		}
		Collider2D collider = go.GetComponent<Collider2D>();
		bool hidden = collider != null && !collider.enabled;
		SpriteRenderer sprite = go.GetComponent<SpriteRenderer>();
		UILabel label = go.GetComponent<UILabel>();
		UIButton button = go.GetComponent<UIButton>();
		Animator animator = go.GetComponent<Animator>();
		sb.Append(' ', depth * 2).Append(hidden ? "" : go.name);
		if (sprite != null && sprite.enabled && sprite.sprite != null)
		{
			sb.Append(" [" + sprite.sprite.name + "]");
		}
		if (!hidden)
		{
			if (label != null)
			{
				sb.Append(" \"" + label.text + "\"");
			}
			if (button != null && !button.isEnabled)
			{
				sb.Append(" (disabled)");
			}
			if (animator != null && animator.ToString() != "")
			{
				sb.Append(" {" + animator + "}");
			}
			if (go.transform.eulerAngles.z != 0)
			{
				sb.Append(" turned " + ((go.transform.eulerAngles.z % 360 + 360) % 360) + "°");
			}
		}
		sb.Append('\n');
		for (int i = 0; i < go.transform.childCount; i++)
		{
			Describe(go.transform.GetChild(i).gameObject, depth + 1, sb);
		}
	}
}
