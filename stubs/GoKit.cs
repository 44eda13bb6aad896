// Stand-in for GoKit's tween extensions: a tween moves a transform's value from where it is to the
// end over the duration, stepped by the stand-in player loop, and lands exactly on the end. A new
// tween of the same value replaces the old one.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class GoKitTweenExtensions
{
	internal class Tween
	{
		internal Transform target;
		internal string property;
		internal Action<Vector3> set;
		internal Vector3 from, to;
		internal float duration, elapsed;
	}

	internal static readonly List<Tween> tweens = new List<Tween>();

	public static void positionTo(this Transform t, float duration, Vector3 end, bool isRelative = false)
	{
		Add(t, "position", t.position, v => t.position = v, duration, end, isRelative);
	}

	public static void localPositionTo(this Transform t, float duration, Vector3 end, bool isRelative = false)
	{
		Add(t, "localPosition", t.localPosition, v => t.localPosition = v, duration, end, isRelative);
	}

	public static void scaleTo(this Transform t, float duration, Vector3 end, bool isRelative = false)
	{
		Add(t, "localScale", t.localScale, v => t.localScale = v, duration, end, isRelative);
	}

	public static void eulerAnglesTo(this Transform t, float duration, Vector3 end, bool isRelative = false)
	{
		Add(t, "eulerAngles", t.eulerAngles, v => t.eulerAngles = v, duration, end, isRelative);
	}

	static void Add(Transform t, string property, Vector3 from, Action<Vector3> set, float duration, Vector3 end, bool isRelative)
	{
		tweens.RemoveAll(w => w.target == t && w.property == property);
		tweens.Add(new Tween { target = t, property = property, set = set, from = from, to = isRelative ? from + end : end, duration = duration });
	}

	internal static void Step(float seconds)
	{
		foreach (var w in tweens.ToArray())
		{
			w.elapsed += seconds;
			if (w.target == null || w.elapsed >= w.duration) tweens.Remove(w);
			if (w.target != null) w.set(w.elapsed >= w.duration ? w.to : w.from + (w.to - w.from) * (w.elapsed / w.duration));
		}
	}
}
