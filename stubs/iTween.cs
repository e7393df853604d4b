// Working replacement of the iTween tweening plug-in, written from its callers here: each tween is one iTween
// component on its object, advanced by Time.deltaTime in its Update. MoveTo, ScaleTo, RotateTo (euler angles,
// unwrapped) and ValueTo, with time or speed, delay, the eight ease curves the scripts name, loop and pingPong,
// oncomplete and onupdate; Pause and Resume.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, spring, easeOutBounce, easeOutBack, easeInBack, easeOutElastic, easeOutSine, easeInOutElastic }

	public enum LoopType { none, loop, pingPong }

	enum Kind { move, scale, rotate, value }

	Kind kind;
	Hashtable args;
	float time, delay, elapsed;
	bool begun, paused;
	Vector3 from, to;

	// keys are read in any case
	public static Hashtable Hash(params object[] pairs)
	{
		var hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < pairs.Length; i += 2)
			hash[pairs[i]] = pairs[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, args, Kind.move);

	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, args, Kind.scale);

	public static void RotateTo(GameObject target, Hashtable args) => Launch(target, args, Kind.rotate);

	public static void ValueTo(GameObject target, Hashtable args) => Launch(target, args, Kind.value);

	public static void Pause(GameObject target) => Hold(target, true);

	public static void Resume(GameObject target) => Hold(target, false);

	static void Hold(GameObject target, bool pause)
	{
		foreach (var tween in target.components.OfType<iTween>())
			tween.paused = pause;
	}

	static void Launch(GameObject target, Hashtable args, Kind kind)
	{
		var tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.time = Number(args, "time", 1f);
		tween.delay = Number(args, "delay", 0f);
	}

	// numbers may be int, float or double
	static float Number(Hashtable args, string key, float absent) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : absent;

	Vector3 Current => kind == Kind.scale ? transform.localScale
		: kind == Kind.rotate ? transform.eulerAngles
		: args["islocal"] is true ? transform.localPosition : transform.position;

	// the start is read when the delay is over; an axis not given keeps its value
	void Begin()
	{
		begun = true;
		from = kind == Kind.value ? (Vector3)(Vector2)args["from"] : Current;
		to = kind == Kind.value ? (Vector3)(Vector2)args["to"] : args["position"] is Vector3 position ? position : from;
		to = new Vector3(Number(args, "x", to.x), Number(args, "y", to.y), Number(args, "z", to.z));
		if (args.ContainsKey("speed"))
			time = (to - from).magnitude / Number(args, "speed", 1f);
	}

	void Update()
	{
		if (paused)
			return;
		if (delay > 0)
		{
			delay -= Time.deltaTime;
			return;
		}
		if (!begun)
			Begin();
		elapsed += Time.deltaTime;
		float t = time > 0 ? Math.Min(elapsed / time, 1f) : 1f;
		Apply(from + (to - from) * Ease(t));
		if (t < 1f)
			return;
		var loop = args["looptype"] is LoopType type ? type : LoopType.none;
		elapsed = 0;
		if (loop == LoopType.pingPong)
			(from, to) = (to, from);
		if (loop != LoopType.none)
			return;
		Destroy(this);
		if (args["oncomplete"] is string method && method != "")
			Target("oncompletetarget").SendMessage(method, args["oncompleteparams"]);
	}

	void Apply(Vector3 value)
	{
		if (kind == Kind.value)
			Target("onupdatetarget").SendMessage((string)args["onupdate"], (Vector2)value);
		else if (kind == Kind.scale)
			transform.localScale = value;
		else if (kind == Kind.rotate)
			transform.eulerAngles = value;
		else if (args["islocal"] is true)
			transform.localPosition = value;
		else
			transform.position = value;
	}

	GameObject Target(string key) => args[key] as GameObject ?? gameObject;

	float Ease(float t)
	{
		switch (args["easetype"] is EaseType ease ? ease : EaseType.linear)
		{
			case EaseType.spring: return 1f - (1f - t) * (1f - t) * (float)Math.Cos(2.5 * Math.PI * t);
			case EaseType.easeOutBounce: return Bounce(t);
			case EaseType.easeOutBack: return 1f + Back(t - 1f, 1f);
			case EaseType.easeInBack: return Back(t, -1f);
			case EaseType.easeOutElastic: return Elastic(t);
			case EaseType.easeOutSine: return (float)Math.Sin(t * Math.PI / 2);
			case EaseType.easeInOutElastic: return t < 0.5f ? (1f - Elastic(1f - 2f * t)) / 2f : (1f + Elastic(2f * t - 1f)) / 2f;
			default: return t;
		}
	}

	// four falling hops, each lower than the last
	static float Bounce(float t)
	{
		const float k = 7.5625f, w = 2.75f;
		if (t < 1f / w) return k * t * t;
		if (t < 2f / w) return k * (t -= 1.5f / w) * t + 0.75f;
		if (t < 2.5f / w) return k * (t -= 2.25f / w) * t + 0.9375f;
		return k * (t -= 2.625f / w) * t + 0.984375f;
	}

	// overshoots by about a tenth: side 1 past the end, -1 back before the start
	static float Back(float t, float side)
	{
		const float s = 1.70158f;
		return t * t * ((s + 1f) * t + side * s);
	}

	// a decaying sine that settles on the end
	static float Elastic(float t) => t >= 1f ? 1f : (float)(Math.Pow(2, -10 * t) * Math.Sin((t - 0.075) * 2 * Math.PI / 0.3) + 1);
}
