// Stand-in of the iTween tween plug-in (a small working replacement, not iTween itself): MoveTo and
// MoveFrom on x and y, with time, delay, islocal and four ease types, on scaled time.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeOutQuint, easeOutQuad, easeInBack, easeOutBack }

	float? x, y;
	float time, delay, elapsed;
	bool local, from, running;
	EaseType? ease;
	Vector3 start, end;

	/// <summary>Keys are matched without regard to case.</summary>
	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	/// <summary>Eases to the given x and y, from where the object is when the delay ends.</summary>
	public static void MoveTo(GameObject target, Hashtable args) => Add(target, args, false);

	/// <summary>Puts the object at the given x and y at once, then eases it back after the delay.</summary>
	public static void MoveFrom(GameObject target, Hashtable args) => Add(target, args, true);

	static void Add(GameObject target, Hashtable args, bool from)
	{
		var t = target.AddComponent<iTween>();
		t.x = args.ContainsKey("x") ? Convert.ToSingle(args["x"]) : null;
		t.y = args.ContainsKey("y") ? Convert.ToSingle(args["y"]) : null;
		t.time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1;
		t.delay = args.ContainsKey("delay") ? Convert.ToSingle(args["delay"]) : 0;
		t.local = args["islocal"] is true;
		t.ease = args["easetype"] as EaseType?;
		t.from = from;
		if (from)
		{
			t.end = t.Position;
			t.Position = t.Target(t.end);
		}
	}

	Vector3 Position
	{
		get => local ? transform.localPosition : transform.position;
		set { if (local) transform.localPosition = value; else transform.position = value; }
	}

	Vector3 Target(Vector3 v) => new Vector3(x ?? v.x, y ?? v.y, v.z);

	void Update()
	{
		elapsed += Time.deltaTime;
		if (!running)
		{
			if (elapsed < delay)
				return;
			running = true;
			elapsed -= delay;
			foreach (var other in gameObject.GetComponents<iTween>())
				if (other != this && other.running)
					Destroy(other);
			start = Position;
			if (!from)
				end = Target(start);
		}
		float p = time <= 0 ? 1 : Mathf.Clamp01(elapsed / time);
		Position = start + (end - start) * Ease(p);
		if (p >= 1)
			Destroy(this);
	}

	float Ease(float p)
	{
		const float s = 1.70158f;
		switch (ease)
		{
			case EaseType.easeOutQuint: return (float)Math.Pow(p - 1, 5) + 1;
			case EaseType.easeOutQuad: return -p * (p - 2);
			case EaseType.easeInBack: return p * p * ((s + 1) * p - s);
			case EaseType.easeOutBack: return (p - 1) * (p - 1) * ((s + 1) * (p - 1) + s) + 1;
			default: return p;
		}
	}
}
