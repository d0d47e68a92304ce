// iTween replacement, not the iTween library: own code written from the game's calls. A tween waits
// its delay, then moves one property of an object (scale, position, rotation, alpha or volume) from
// the value it finds to the target over "time", as the host's frames pass. When it starts it stops
// any running tween of the same kind on that object. Keys may be written in any case.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class iTween
{
	public enum EaseType { linear, spring }

	internal static readonly List<iTween> Tweens = new List<iTween>();

	GameObject target;
	string kind;
	Func<Vector3> get;
	Action<Vector3> set;
	Vector3 to, start, end;
	float delay, time, age;
	EaseType ease;
	bool running;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Transform t = target.transform;
		Add(target, "scale", args, Axes(args), () => t.localScale, v => t.localScale = v);
	}

	// Jumps to the given scale, then goes back to the scale the object had.
	public static void ScaleFrom(GameObject target, Hashtable args)
	{
		Vector3 had = target.transform.localScale;
		target.transform.localScale = Merge(Axes(args), had);
		args["x"] = had.x;
		args["y"] = had.y;
		args["z"] = had.z;
		ScaleTo(target, args);
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Transform t = target.transform;
		if (Equals(args["islocal"], true)) Add(target, "move", args, Axes(args), () => t.localPosition, v => t.localPosition = v);
		else Add(target, "move", args, Axes(args), () => t.position, v => t.position = v);
	}

	// Euler angles in degrees, turning the shorter way round.
	public static void RotateTo(GameObject target, Hashtable args)
	{
		Transform t = target.transform;
		Add(target, "rotate", args, Axes(args), () => t.localEulerAngles, v => t.localEulerAngles = v);
	}

	public static void FadeTo(GameObject target, Hashtable args)
	{
		Image image = target.GetComponent<Image>();
		Add(target, "fade", args, new Vector3(Value(args, "alpha"), 0, 0), () => new Vector3(image.alpha, 0, 0), v => image.alpha = v.x);
	}

	public static void AudioTo(GameObject target, Hashtable args)
	{
		AudioSource source = (AudioSource)args["audiosource"] ?? target.GetComponent<AudioSource>();
		Add(target, "audio", args, new Vector3(Value(args, "volume"), 0, 0), () => new Vector3(source.volume, 0, 0), v => source.volume = v.x);
	}

	static void Add(GameObject target, string kind, Hashtable args, Vector3 to, Func<Vector3> get, Action<Vector3> set)
	{
		Tweens.Add(new iTween
		{
			target = target, kind = kind, to = to, get = get, set = set,
			delay = Value(args, "delay", 0), time = Value(args, "time", 0),
			ease = args["easetype"] is EaseType e ? e : EaseType.linear
		});
	}

	static float Value(Hashtable args, string key, float missing = float.NaN) => args.Contains(key) ? Convert.ToSingle(args[key]) : missing;
	static Vector3 Axes(Hashtable args) => new Vector3(Value(args, "x"), Value(args, "y"), Value(args, "z"));
	static Vector3 Merge(Vector3 to, Vector3 had) =>
		new Vector3(float.IsNaN(to.x) ? had.x : to.x, float.IsNaN(to.y) ? had.y : to.y, float.IsNaN(to.z) ? had.z : to.z);
	static float Turn(float degrees) => (degrees % 360 + 540) % 360 - 180;

	static float Ease(EaseType ease, float done) =>
		ease == EaseType.spring ? 1 - (float)(Math.Pow(1 - done, 3) * Math.Cos(done * Math.PI * 3)) : done;

	// Called by the host once a frame.
	internal static void Tick()
	{
		foreach (iTween tween in Tweens.ToList())
		{
			if (!Tweens.Contains(tween)) continue;
			tween.age += Time.deltaTime;
			if (tween.age < tween.delay) continue;
			if (!tween.running)
			{
				tween.running = true;
				Tweens.RemoveAll(other => other.running && other != tween && other.target == tween.target && other.kind == tween.kind);
				tween.start = tween.get();
				tween.end = Merge(tween.to, tween.start);
				if (tween.kind == "rotate")
				{
					Vector3 d = tween.end - tween.start;
					tween.end = tween.start + new Vector3(Turn(d.x), Turn(d.y), Turn(d.z));
				}
			}
			float done = tween.time > 0 ? Math.Min(1, (tween.age - tween.delay) / tween.time) : 1;
			tween.set(done < 1 ? tween.start + (tween.end - tween.start) * Ease(tween.ease, done) : tween.end);
			if (done >= 1) Tweens.Remove(tween);
		}
	}
}
