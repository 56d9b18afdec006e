// Small working replacement for iTween: MoveTo, ScaleTo and RotateTo really run, frame by frame, as components on the objects they move.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	/// <summary>
	/// Only five of iTween's ease types exist here.
	/// </summary>
	public enum EaseType { linear, easeOutBounce, easeInOutBack, easeOutBack, easeInBack }
	public enum LoopType { none, loop, pingPong }

	enum Kind { move, scale, rotate }

	Kind kind;
	Hashtable args;
	float delay, time, elapsed;
	bool running;
	Vector3 from, to;

	/// <summary>Keys in any case: they are kept in lower case.</summary>
	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[((string)args[i]).ToLowerInvariant()] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, args, Kind.move);
	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, args, Kind.scale);
	public static void RotateTo(GameObject target, Hashtable args) => Launch(target, args, Kind.rotate);

	/// <summary>A new tween of the same kind on an object replaces the one already there.</summary>
	static void Launch(GameObject target, Hashtable args, Kind kind)
	{
		foreach (var old in target.components.OfType<iTween>().Where(t => t.kind == kind).ToList()) DestroyImmediate(old);
		var tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.delay = tween.Number("delay", 0);
	}

	float Number(string key, float otherwise) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

	Vector3 Value
	{
		get => kind == Kind.move ? transform.position : kind == Kind.scale ? transform.localScale : transform.eulerAngles;
		set
		{
			if (kind == Kind.move) transform.position = value;
			else if (kind == Kind.scale) transform.localScale = value;
			else transform.eulerAngles = value;
		}
	}

	/// <summary>Reads the start values; an axis not named keeps its value.</summary>
	void Begin()
	{
		running = true;
		from = Value;
		var whole = kind == Kind.scale && args.ContainsKey("scale") ? (Vector3)args["scale"] : from;
		to = new Vector3(Number("x", whole.x), Number("y", whole.y), Number("z", whole.z));
		var d = to - from;
		float distance = (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		time = args.ContainsKey("speed") ? distance / Number("speed", 1) : Number("time", 1);
	}

	void Update()
	{
		if (!running)
		{
			delay -= Time.deltaTime;
			if (delay > 1e-4f) return;
			Begin();
		}
		elapsed += Time.deltaTime;
		var loop = args.ContainsKey("looptype") ? (LoopType)args["looptype"] : LoopType.none;
		float phase = time <= 0 ? 1 : elapsed / time;
		if (loop == LoopType.none && phase >= 1 - 1e-4f)
		{
			Value = to;
			DestroyImmediate(this);
			if (args.ContainsKey("oncomplete"))
				(args["oncompletetarget"] as GameObject ?? gameObject).SendMessage((string)args["oncomplete"]);
			return;
		}
		float t = phase - (float)Math.Floor(phase);
		if (loop == LoopType.pingPong && ((int)Math.Floor(phase)) % 2 == 1) t = 1 - t;
		float e = Ease(args.ContainsKey("easetype") ? (EaseType?)args["easetype"] : null, t);
		Value = from + new Vector3((to.x - from.x) * e, (to.y - from.y) * e, (to.z - from.z) * e);
	}

	/// <summary>None given: a smooth ease-out.</summary>
	static float Ease(EaseType? ease, float t)
	{
		const float s = 1.70158f;
		switch (ease)
		{
			case EaseType.linear: return t;
			case EaseType.easeInBack: return t * t * ((s + 1) * t - s);
			case EaseType.easeOutBack: t -= 1; return t * t * ((s + 1) * t + s) + 1;
			case EaseType.easeInOutBack:
				const float s2 = s * 1.525f;
				if (t < 0.5f) return 2 * t * t * ((s2 + 1) * 2 * t - s2);
				t = 2 * t - 2;
				return (t * t * ((s2 + 1) * t + s2) + 2) / 2;
			case EaseType.easeOutBounce:
				if (t < 1 / 2.75f) return 7.5625f * t * t;
				if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
				if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
				t -= 2.625f / 2.75f;
				return 7.5625f * t * t + 0.984375f;
			// With no easetype this stub eases out along a cubic curve, unlike iTween, whose
			// default ease type is easeOutExpo.
			default: return 1 - (1 - t) * (1 - t) * (1 - t);
		}
	}
}
