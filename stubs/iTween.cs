// Stand-in for the iTween add-on: tweens really move, scale or turn their object; every ease is linear.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum LoopType { none, loop, pingPong }

	public enum EaseType { linear, easeOutQuad, easeOutQuart, easeOutBounce, easeInOutElastic }

	string property, motion;
	Hashtable args;
	bool begun, forward = true;
	float duration, elapsed;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "position", "to", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", "to", args); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotation", "to", args); }
	public static void PunchScale(GameObject target, Hashtable args) { Launch(target, "scale", "punch", args); }
	public static void PunchRotation(GameObject target, Hashtable args) { Launch(target, "rotation", "punch", args); }
	public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, "position", "shake", args); }

	public static void Stop(GameObject target)
	{
		foreach (Component c in target.components.ToArray())
			if (c is iTween) Destroy(c);
	}

	static void Launch(GameObject target, string property, string motion, Hashtable args)
	{
		foreach (Component c in target.components.ToArray())
			if (c is iTween && ((iTween)c).property == property && ((iTween)c).motion == motion) Destroy(c);
		iTween tween = target.AddComponent<iTween>();
		tween.property = property;
		tween.motion = motion;
		tween.args = args;
	}

	void Update()
	{
		if (!begun) Begin();
		elapsed += Time.deltaTime;
		float t = duration > 0 ? Math.Min(elapsed / duration, 1f) : 1f;
		Apply(forward ? t : 1f - t);
		if (t < 1f) return;
		LoopType loop = args["loopType"] == null ? LoopType.none : (LoopType)args["loopType"];
		if (loop == LoopType.none) Destroy(this);
		if (loop == LoopType.pingPong) forward = !forward;
		elapsed = 0f;
		// onComplete gets no onCompleteParams value here, unlike iTween, which passes that value
		// to the method.
		if (args["onComplete"] != null) ((GameObject)args["onCompleteTarget"] ?? gameObject).SendMessage((string)args["onComplete"]);
	}

	void Begin()
	{
		// Begin runs on the first Update; a delay argument is never read, unlike iTween, which
		// waits that long before starting.
		begun = true;
		from = property == "scale" ? transform.localScale : property == "rotation" ? transform.eulerAngles : transform.position;
		Vector3 start = motion == "to" ? from : Vector3.zero;
		to = args["position"] is Vector3 ? (Vector3)args["position"] : new Vector3(Get("x", start.x), Get("y", start.y), Get("z", start.z));
		float distance = (to - start).magnitude;
		duration = args["speed"] != null ? distance / Get("speed", 1f) : Get("time", 1f);
	}

	float Get(string key, float otherwise) { return args[key] == null ? otherwise : Convert.ToSingle(args[key]); }

	void Apply(float t)
	{
		Vector3 value;
		if (motion == "punch") value = from + to * ((float)Math.Sin(t * Math.PI * 4) * (1f - t));
		else if (motion == "shake") value = from + new Vector3(to.x * UnityEngine.Random.Range(-1f, 1f), to.y * UnityEngine.Random.Range(-1f, 1f), to.z * UnityEngine.Random.Range(-1f, 1f)) * (1f - t);
		else value = from + (to - from) * t;
		if (property == "scale") transform.localScale = value;
		else if (property == "rotation") transform.eulerAngles = value;
		else transform.position = value;
	}
}
