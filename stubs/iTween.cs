// Stand-in for the iTween tweening library: a small working replacement with the calls and hash keys
// the game uses (x, y, z, time, delay, easetype/easeType, alpha, amount, oncomplete, oncompletetarget,
// ignoretimescale); other keys are ignored. Tweens run in the host's frame loop and end exactly on
// their end value; only the axes a hash names change.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class iTween
{
	public enum EaseType { linear, easeInBack, easeOutExpo }

	class Tween
	{
		public GameObject target;
		public Hashtable args;
		public float delay, time, elapsed;
		public bool realTime;
		public EaseType ease;
		public Func<Action<float>> begin;
		public Action<float> apply;
	}

	static readonly List<Tween> tweens = new List<Tween>();
	static GameObject cameraFade;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Transform transform = target.transform;
		Add(target, args, () => Axes(() => transform.position, v => transform.position = v, args, transform.position, Named(transform.position, args)));
	}

	/// <summary>
	/// Jumps to the named values at once and goes back to where the object was.
	/// </summary>
	public static void MoveFrom(GameObject target, Hashtable args) => From(target, args, () => target.transform.position, v => target.transform.position = v);

	public static void MoveAdd(GameObject target, Hashtable args)
	{
		Transform transform = target.transform;
		Add(target, args, () => Axes(() => transform.position, v => transform.position = v, args, transform.position, transform.position + Named(Vector3.zero, args)));
	}

	public static void ScaleFrom(GameObject target, Hashtable args) => From(target, args, () => target.transform.localScale, v => target.transform.localScale = v);

	/// <summary>
	/// Turns by the named degrees about the object's own axes.
	/// </summary>
	public static void RotateAdd(GameObject target, Hashtable args)
	{
		Vector3 amount = Named(Vector3.zero, args);
		Add(target, args, () =>
		{
			float done = 0;
			return e =>
			{
				target.transform.rotation = target.transform.rotation * Quaternion.Euler(amount * (e - done));
				done = e;
			};
		});
	}

	/// <summary>
	/// The alpha of the object's GUITexture or GUIText colour.
	/// </summary>
	public static void FadeTo(GameObject target, Hashtable args)
	{
		GUIElement element = target.GetComponent<GUIElement>();
		if (element != null)
			Add(target, args, () => Fade(element, element.color.a, Number(args, "alpha", 0)));
	}

	public static void FadeFrom(GameObject target, Hashtable args)
	{
		GUIElement element = target.GetComponent<GUIElement>();
		if (element == null)
			return;
		float back = element.color.a;
		element.color.a = Number(args, "alpha", 0);
		Add(target, args, () => Fade(element, element.color.a, back));
	}

	/// <summary>
	/// Random offsets up to amount on each axis, dying away, then back where it was.
	/// </summary>
	public static void ShakePosition(GameObject target, Vector3 amount, float time)
	{
		Transform transform = target.transform;
		Add(target, Hash("time", time, "easetype", EaseType.linear), () =>
		{
			Vector3 origin = transform.position;
			return e =>
			{
				Vector3 shake = UnityEngine.Random.insideUnitSphere;
				transform.position = e >= 1 ? origin : origin + new Vector3(shake.x * amount.x, shake.y * amount.y, shake.z * amount.z) * (1 - e);
			};
		});
	}

	public static void Stop(GameObject target) => tweens.RemoveAll(t => t.target == target);

	/// <summary>
	/// A full-screen black texture, clear until CameraFadeTo darkens it.
	/// </summary>
	public static GameObject CameraFadeAdd()
	{
		if (cameraFade == null || cameraFade.destroyed)
		{
			cameraFade = new GameObject("iTween Camera Fade");
			GUITexture fade = cameraFade.AddComponent<GUITexture>();
			fade.texture = new Texture { name = "fade" };
			fade.color = new Color(0, 0, 0, 0);
			fade.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
		}
		return cameraFade;
	}

	public static void CameraFadeTo(Hashtable args)
	{
		if (cameraFade == null || cameraFade.destroyed)
			return;
		Hashtable fade = (Hashtable)args.Clone();
		fade["alpha"] = Number(args, "amount", 1);
		FadeTo(cameraFade, fade);
	}

	internal static void Step()
	{
		foreach (Tween tween in tweens.ToArray())
		{
			if (tween.target.destroyed)
			{
				tweens.Remove(tween);
				continue;
			}
			tween.elapsed += tween.realTime ? 1 / 60f : Time.deltaTime;
			if (tween.elapsed < tween.delay || !tweens.Contains(tween))
				continue;
			if (tween.apply == null)
				tween.apply = tween.begin();
			float progress = tween.time <= 0 ? 1 : Math.Min(1, (tween.elapsed - tween.delay) / tween.time);
			tween.apply(progress >= 1 ? 1 : Ease(tween.ease, progress));
			if (progress >= 1)
			{
				tweens.Remove(tween);
				if (tween.args["oncomplete"] is string method)
					((tween.args["oncompletetarget"] as GameObject) ?? tween.target).SendMessage(method);
			}
		}
	}

	internal static void Reset()
	{
		tweens.Clear();
		cameraFade = null;
	}

	static void Add(GameObject target, Hashtable args, Func<Action<float>> begin)
	{
		object ease = args["easetype"] ?? args["easeType"];
		tweens.Add(new Tween
		{
			target = target,
			args = args,
			begin = begin,
			time = Number(args, "time", 1),
			delay = Number(args, "delay", 0),
			realTime = args["ignoretimescale"] is bool && (bool)args["ignoretimescale"],
			ease = ease is EaseType ? (EaseType)ease : Enum.TryParse(ease as string, out EaseType named) ? named : EaseType.easeOutExpo,
		});
	}

	static float Ease(EaseType ease, float t)
	{
		switch (ease)
		{
			case EaseType.linear:
				return t;
			case EaseType.easeInBack:
				return t * t * (2.70158f * t - 1.70158f);
			default:
				return 1 - (float)Math.Pow(2, -10 * t);
		}
	}

	static void From(GameObject target, Hashtable args, Func<Vector3> get, Action<Vector3> set)
	{
		Vector3 back = get();
		set(Named(back, args));
		Add(target, args, () => Axes(get, set, args, get(), back));
	}

	static float Number(Hashtable args, string key, float otherwise) => args.ContainsKey(key) ? Convert.ToSingle(args[key], CultureInfo.InvariantCulture) : otherwise;

	/// <summary>
	/// The vector with the axes that the hash names set to its values.
	/// </summary>
	static Vector3 Named(Vector3 v, Hashtable args) => new Vector3(Number(args, "x", v.x), Number(args, "y", v.y), Number(args, "z", v.z));

	/// <summary>
	/// Moves only the named axes of a vector from one value to another.
	/// </summary>
	static Action<float> Axes(Func<Vector3> get, Action<Vector3> set, Hashtable args, Vector3 from, Vector3 to) => e =>
	{
		Vector3 v = get();
		if (args.ContainsKey("x"))
			v.x = Lerp(from.x, to.x, e);
		if (args.ContainsKey("y"))
			v.y = Lerp(from.y, to.y, e);
		if (args.ContainsKey("z"))
			v.z = Lerp(from.z, to.z, e);
		set(v);
	};

	static float Lerp(float from, float to, float e) => e >= 1 ? to : from + (to - from) * e;

	static Action<float> Fade(GUIElement element, float from, float to) => e => element.color.a = Lerp(from, to, e);
}
