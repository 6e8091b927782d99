// Stand-in for the iTween tweening script (a Unity asset): the calls and Hash keys src uses, eased over frames.
using System;
using System.Collections;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each call adds an iTween component to the target; its Update waits out "delay", then moves the
/// value from where it is at that moment to the target over "time" seconds (default 1) with the
/// "easetype" curve (default easeOutExpo), honouring "looptype" (none, loop, pingPong; the delay
/// repeats before each cycle). Keys are case-insensitive; "islocal" picks local position/rotation.
/// Each frame "onupdate" is sent (ValueTo sends the current float/Vector2/Vector3/Color/Rect);
/// at each cycle's end "oncomplete" is sent with "oncompleteparams" to "oncompletetarget" or the
/// tweened object, all by SendMessage without requiring a receiver. A tween that starts while
/// another of the same kind (move, scale, rotate, color) runs on the object replaces it, or is
/// dropped if its arguments are identical. A finished tween (no loop) destroys its component.
/// An inactive object's tween waits until the object is active again.
/// </summary>
public class iTween : MonoBehaviour
{
	public enum EaseType { easeInSine, easeOutSine, easeInOutSine, easeOutExpo, easeInOutExpo, easeInBack, easeOutBack, easeInOutBack, easeOutElastic, linear }
	public enum LoopType { none, loop, pingPong }

	/// <summary>"move", "scale", "rotate", "color" or "value"; method is "to" or "by".</summary>
	public string type, method;
	public float time = 1f, delay, percentage;
	public EaseType easeType = EaseType.easeOutExpo;
	public LoopType loopType = LoopType.none;
	public bool isLocal, isRunning;
	/// <summary>Alpha of a FadeTo whose object has nothing coloured to change.</summary>
	public float alpha = 1f;
	Hashtable args;
	bool ignoreTimeScale, reverse, generated, disposed;
	float delayLeft, runningTime;
	float[] from, to;
	object current;

	#region Static API

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable(args.Length / 2);
		if (args.Length % 2 != 0)
		{
			Debug.LogError("Tween Error: Hash requires an even number of arguments!");
			return null;
		}
		for (int i = 0; i < args.Length - 1; i += 2)
		{
			h[args[i]] = args[i + 1];
		}
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, "move", "to"); }

	public static void MoveFrom(GameObject target, Hashtable args)
	{
		args = Clean(args);
		bool local = Bool(args, "islocal");
		Vector3 now = local ? target.transform.localPosition : target.transform.position;
		Vector3 start = Target(args, "position", now, t => local ? t.localPosition : t.position);
		if (local) target.transform.localPosition = start; else target.transform.position = start;
		args["position"] = now;
		Launch(target, args, "move", "to");
	}

	public static void MoveBy(GameObject target, Hashtable args) { Launch(target, args, "move", "by"); }

	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, "scale", "to"); }

	public static void ScaleFrom(GameObject target, Hashtable args)
	{
		args = Clean(args);
		Vector3 now = target.transform.localScale;
		target.transform.localScale = Target(args, "scale", now, t => t.localScale);
		args["scale"] = now;
		Launch(target, args, "scale", "to");
	}

	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, "rotate", "to"); }

	public static void RotateFrom(GameObject target, Hashtable args)
	{
		args = Clean(args);
		bool local = Bool(args, "islocal");
		Vector3 now = local ? target.transform.localEulerAngles : target.transform.eulerAngles;
		Vector3 start = Target(args, "rotation", now, t => local ? t.localEulerAngles : t.eulerAngles);
		if (local) target.transform.localEulerAngles = start; else target.transform.eulerAngles = start;
		args["rotation"] = now;
		Launch(target, args, "rotate", "to");
	}

	/// <summary>"x"/"y"/"z" or "amount" are whole turns about the object's own axes.</summary>
	public static void RotateBy(GameObject target, Hashtable args) { Launch(target, args, "rotate", "by"); }

	/// <summary>"alpha" (or "amount") is the final alpha of the object's colours and its children's.</summary>
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, args, "color", "to"); }

	/// <summary>Tweens "from" to "to" (float, Vector2, Vector3, Color or Rect), reporting through "onupdate".</summary>
	public static void ValueTo(GameObject target, Hashtable args)
	{
		args = Clean(args);
		if (!args.Contains("onupdate") || !args.Contains("from") || !args.Contains("to"))
		{
			Debug.LogError("Tween Error: ValueTo() requires an 'onupdate' callback function and a 'from' and 'to' property.");
			return;
		}
		Launch(target, args, "value", "to");
	}

	static void Launch(GameObject target, Hashtable args, string type, string method)
	{
		if (target == null || args == null)
		{
			return;
		}
		args = Clean(args);
		iTween t = target.AddComponent<iTween>();
		t.args = args;
		t.type = type;
		t.method = method;
		if (args.Contains("time")) t.time = Num(args["time"]);
		if (args.Contains("delay")) t.delay = Num(args["delay"]);
		t.delayLeft = t.delay;
		t.easeType = ParseEnum(args["easetype"], EaseType.easeOutExpo);
		t.loopType = ParseEnum(args["looptype"], LoopType.none);
		t.isLocal = Bool(args, "islocal");
		t.ignoreTimeScale = Bool(args, "ignoretimescale");
	}

	/// <summary>A copy with lower-case keys and numbers as floats, so equal arguments compare equal.</summary>
	static Hashtable Clean(Hashtable args)
	{
		if (args == null)
		{
			return null;
		}
		Hashtable h = new Hashtable(args.Count);
		foreach (DictionaryEntry e in args)
		{
			object v = e.Value;
			if (v is int || v is long || v is short || v is byte || v is double || v is decimal)
			{
				v = Convert.ToSingle(v, CultureInfo.InvariantCulture);
			}
			h[e.Key.ToString().ToLowerInvariant()] = v;
		}
		return h;
	}

	static float Num(object o) { return Convert.ToSingle(o, CultureInfo.InvariantCulture); }

	static bool Bool(Hashtable args, string key) { return args.Contains(key) && Convert.ToBoolean(args[key], CultureInfo.InvariantCulture); }

	static T ParseEnum<T>(object o, T def) where T : struct
	{
		if (o is T t) return t;
		if (o is string s && System.Enum.TryParse(s, true, out T p)) return p;
		return def;
	}

	/// <summary>The whole-vector key (a Vector3 or a Transform), or else the current value with "x"/"y"/"z" replaced.</summary>
	static Vector3 Target(Hashtable args, string key, Vector3 now, Func<Transform, Vector3> ofTransform)
	{
		if (args.Contains(key))
		{
			object v = args[key];
			if (v is Transform tr) return ofTransform(tr);
			if (v is GameObject go) return ofTransform(go.transform);
			return (Vector3)v;
		}
		if (args.Contains("x")) now.x = Num(args["x"]);
		if (args.Contains("y")) now.y = Num(args["y"]);
		if (args.Contains("z")) now.z = Num(args["z"]);
		return now;
	}

	static Vector3 Amount(Hashtable args)
	{
		if (args.Contains("amount")) return (Vector3)args["amount"];
		return new Vector3(args.Contains("x") ? Num(args["x"]) : 0f, args.Contains("y") ? Num(args["y"]) : 0f, args.Contains("z") ? Num(args["z"]) : 0f);
	}

	#endregion

	#region Running

	void Update()
	{
		if (disposed || args == null)
		{
			return;
		}
		float dt = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
		if (!isRunning)
		{
			if (delayLeft > 0f)
			{
				delayLeft -= dt;
				if (delayLeft > 0f) return;
			}
			isRunning = true;
			runningTime = 0f;
			CallBack("onstart", null);
			if (!generated)
			{
				ConflictCheck();
				if (disposed) return;
				Generate();
				generated = true;
			}
		}
		else
		{
			runningTime += dt;
		}
		if (runningTime >= time)
		{
			TweenComplete();
			return;
		}
		float p = runningTime / time;
		percentage = reverse ? 1f - p : p;
		Apply();
		CallBack("onupdate", current);
	}

	void TweenComplete()
	{
		isRunning = false;
		percentage = reverse ? 0f : 1f;
		Apply();
		if (type == "value") CallBack("onupdate", current);
		if (loopType == LoopType.none)
		{
			Dispose();
		}
		else
		{
			if (loopType == LoopType.loop)
			{
				percentage = 0f;
				Apply();
			}
			else
			{
				reverse = !reverse;
			}
			delayLeft = delay;
		}
		CallBack("oncomplete", args["oncompleteparams"]);
	}

	void Dispose()
	{
		disposed = true;
		isRunning = false;
		Destroy(this);
	}

	void ConflictCheck()
	{
		if (type == "value") return;
		foreach (iTween other in gameObject.GetComponents<iTween>())
		{
			if (other == this || other.disposed || !other.isRunning || other.type != type) continue;
			if (SameArgs(other.args, args))
			{
				Dispose();
				return;
			}
			other.Dispose();
		}
	}

	static bool SameArgs(Hashtable a, Hashtable b)
	{
		if (a.Count != b.Count) return false;
		foreach (DictionaryEntry e in b)
		{
			if (!a.Contains(e.Key) || !Equals(a[e.Key], e.Value)) return false;
		}
		return true;
	}

	void CallBack(string kind, object value)
	{
		if (!args.Contains(kind)) return;
		string name = args[kind] as string;
		if (name == null)
		{
			Debug.LogError("Tween Error: Callback method references must be passed as a String!");
			return;
		}
		object target = args[kind + "target"];
		GameObject go = target is GameObject g ? g : target is Component c ? c.gameObject : gameObject;
		if (go != null)
		{
			go.SendMessage(name, value ?? args[kind + "params"], SendMessageOptions.DontRequireReceiver);
		}
	}

	/// <summary>Fixes the start and end values when the tween first starts.</summary>
	void Generate()
	{
		Transform tr = transform;
		Vector3 a, b;
		switch (type)
		{
			case "move":
				a = isLocal ? tr.localPosition : tr.position;
				b = method == "by" ? a + (isLocal ? tr.localRotation : tr.rotation) * Amount(args) : Target(args, "position", a, t => isLocal ? t.localPosition : t.position);
				Set(Floats(a), Floats(b));
				break;
			case "scale":
				a = tr.localScale;
				Set(Floats(a), Floats(Target(args, "scale", a, t => t.localScale)));
				break;
			case "rotate":
				if (method == "by")
				{
					a = tr.localEulerAngles;
					b = a + Amount(args) * 360f;
				}
				else
				{
					a = isLocal ? tr.localEulerAngles : tr.eulerAngles;
					b = Target(args, "rotation", a, t => isLocal ? t.localEulerAngles : t.eulerAngles);
					b = new Vector3(Shortest(a.x, b.x), Shortest(a.y, b.y), Shortest(a.z, b.z));
				}
				Set(Floats(a), Floats(b));
				break;
			case "color":
				float end = args.Contains("alpha") ? Num(args["alpha"]) : args.Contains("amount") ? Num(args["amount"]) : 0f;
				Set(new[] { ReadAlpha() }, new[] { end });
				break;
			default:
				Set(Floats(args["from"]), Floats(args["to"]));
				break;
		}
	}

	void Set(float[] a, float[] b)
	{
		from = a;
		to = b;
	}

	static float Shortest(float a, float b)
	{
		float d = ((b - a) % 360f + 540f) % 360f - 180f;
		return a + d;
	}

	/// <summary>Sets the eased value at the current percentage.</summary>
	void Apply()
	{
		if (from == null) return;
		float e = Ease(easeType, percentage);
		float[] v = new float[from.Length];
		for (int i = 0; i < v.Length; i++)
		{
			v[i] = from[i] + (to[i] - from[i]) * e;
		}
		Transform tr = transform;
		switch (type)
		{
			case "move":
				if (isLocal) tr.localPosition = Vec(v); else tr.position = Vec(v);
				break;
			case "scale":
				tr.localScale = Vec(v);
				break;
			case "rotate":
				if (isLocal || method == "by") tr.localEulerAngles = Vec(v); else tr.eulerAngles = Vec(v);
				break;
			case "color":
				WriteAlpha(v[0]);
				break;
			default:
				current = Value(args["from"], v);
				break;
		}
	}

	static Vector3 Vec(float[] v) { return new Vector3(v[0], v[1], v[2]); }

	static float[] Floats(object o)
	{
		switch (o)
		{
			case Vector3 v: return new[] { v.x, v.y, v.z };
			case Vector2 v: return new[] { v.x, v.y };
			case Color c: return new[] { c.r, c.g, c.b, c.a };
			case Rect r: return new[] { r.x, r.y, r.width, r.height };
			default: return new[] { Num(o) };
		}
	}

	static object Value(object like, float[] v)
	{
		switch (like)
		{
			case Vector3 _: return Vec(v);
			case Vector2 _: return new Vector2(v[0], v[1]);
			case Color _: return new Color(v[0], v[1], v[2], v[3]);
			case Rect _: return new Rect(v[0], v[1], v[2], v[3]);
			default: return v[0];
		}
	}

	/// <summary>
	/// Normalised curves (0 at the start, 1 at the end; back and elastic overshoot), the
	/// standard Penner formulas.
	/// </summary>
	public static float Ease(EaseType ease, float t)
	{
		const float s = 1.70158f;
		switch (ease)
		{
			case EaseType.easeInSine: return 1f - MathF.Cos(t * MathF.PI / 2f);
			case EaseType.easeOutSine: return MathF.Sin(t * MathF.PI / 2f);
			case EaseType.easeInOutSine: return -0.5f * (MathF.Cos(MathF.PI * t) - 1f);
			case EaseType.easeOutExpo: return t >= 1f ? 1f : 1f - MathF.Pow(2f, -10f * t);
			case EaseType.easeInOutExpo:
				if (t <= 0f || t >= 1f) return t <= 0f ? 0f : 1f;
				t *= 2f;
				return t < 1f ? 0.5f * MathF.Pow(2f, 10f * (t - 1f)) : 0.5f * (2f - MathF.Pow(2f, -10f * (t - 1f)));
			case EaseType.easeInBack: return t * t * ((s + 1f) * t - s);
			case EaseType.easeOutBack: t -= 1f; return t * t * ((s + 1f) * t + s) + 1f;
			case EaseType.easeInOutBack:
				const float s2 = s * 1.525f;
				t *= 2f;
				if (t < 1f) return 0.5f * (t * t * ((s2 + 1f) * t - s2));
				t -= 2f;
				return 0.5f * (t * t * ((s2 + 1f) * t + s2) + 2f);
			case EaseType.easeOutElastic:
				if (t <= 0f || t >= 1f) return t <= 0f ? 0f : 1f;
				const float period = 0.3f;
				return MathF.Pow(2f, -10f * t) * MathF.Sin((t - period / 4f) * (2f * MathF.PI) / period) + 1f;
			default: return t;
		}
	}

	#endregion

	#region Alpha

	// FadeTo sets the alpha of the colours on the object and its children (iTween's includechildren
	// default): GUIText, UI Graphic, SpriteRenderer and TextMesh colours, and every material of
	// other renderers. With nothing coloured the alpha is only kept in the alpha field.

	float ReadAlpha()
	{
		foreach (Component c in gameObject.GetComponentsInChildren<Component>(true))
		{
			switch (c)
			{
				case GUIText t: return t.color.a;
				case Graphic g: return g.color.a;
				case SpriteRenderer sr: return sr.color.a;
				case TextMesh tm: return tm.color.a;
				case Renderer r when r.sharedMaterial != null: return r.material.color.a;
			}
		}
		return alpha;
	}

	void WriteAlpha(float a)
	{
		alpha = a;
		foreach (Component c in gameObject.GetComponentsInChildren<Component>(true))
		{
			switch (c)
			{
				case GUIText t: t.color = WithAlpha(t.color, a); break;
				case Graphic g: g.color = WithAlpha(g.color, a); break;
				case SpriteRenderer sr: sr.color = WithAlpha(sr.color, a); break;
				case TextMesh tm: tm.color = WithAlpha(tm.color, a); break;
				case Renderer r:
					foreach (Material m in r.materials)
					{
						if (m != null) m.color = WithAlpha(m.color, a);
					}
					break;
			}
		}
	}

	static Color WithAlpha(Color c, float a)
	{
		c.a = a;
		return c;
	}

	#endregion
}
