// Stand-in for the LeanTween script package: moveLocal with a delay and an ease, run in game time
// by a hidden object, as LeanTween does.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType
{
	linear,
	easeInOutSine
}

public class LTDescr
{
	internal GameObject target;
	internal Vector3 from;
	internal Vector3 to;
	internal float time;
	internal float delay;
	internal float passed;
	internal bool started;
	internal LeanTweenType ease = LeanTweenType.linear;

	public LTDescr setDelay(float delay)
	{
		this.delay = delay;
		return this;
	}

	public LTDescr setEase(LeanTweenType ease)
	{
		this.ease = ease;
		return this;
	}
}

public class LeanTween : MonoBehaviour
{
	static LeanTween runner;
	static readonly List<LTDescr> tweens = new List<LTDescr>();

	/// <summary>
	/// Moves the object's localPosition to the target over the time, after the delay.
	/// </summary>
	public static LTDescr moveLocal(GameObject gameObject, Vector3 to, float time)
	{
		if (runner == null)
		{
			tweens.Clear();
			runner = new GameObject("~LeanTween").AddComponent<LeanTween>();
			DontDestroyOnLoad(runner);
		}
		var tween = new LTDescr { target = gameObject, to = to, time = time };
		tweens.Add(tween);
		return tween;
	}

	void Update()
	{
		foreach (LTDescr tween in tweens.ToArray())
		{
			if (tween.target == null)
			{
				tweens.Remove(tween);
				continue;
			}
			tween.passed += Time.deltaTime;
			if (tween.passed < tween.delay)
			{
				continue;
			}
			if (!tween.started)
			{
				tween.started = true;
				tween.from = tween.target.transform.localPosition;
			}
			float t = tween.time <= 0 ? 1 : Math.Min(1, (tween.passed - tween.delay) / tween.time);
			if (tween.ease == LeanTweenType.easeInOutSine)
			{
				t = (float)(1 - Math.Cos(Math.PI * t)) / 2;
			}
			tween.target.transform.localPosition = tween.from + (tween.to - tween.from) * t;
			if (t >= 1)
			{
				tweens.Remove(tween);
			}
		}
	}
}
