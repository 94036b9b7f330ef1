// A stand-in for the iTween tweening library, written from the scripts' own calls: each call adds
// a tween to the object that takes the value from where it is to the target over the time, in
// scaled frames and linear for every ease type, ends exactly on the target and replaces a running
// tween of the same kind there. It is not the library.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { easeOutBack, easeInBack, easeInSine, linear }

	string kind;
	bool local, done;
	Vector3 from, to;
	float duration, elapsed;

	public static Hashtable Hash (params object[] args) {
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	static float Number (Hashtable args, string key, float otherwise) {
		return args.Contains(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	static Vector3 Axes (Hashtable args, Vector3 current) {
		return new Vector3(Number(args, "x", current.x), Number(args, "y", current.y), Number(args, "z", current.z));
	}

	public static void MoveTo (GameObject target, Hashtable args) {
		Vector3 from = target.transform.position;
		Add(target, "move", from, args.Contains("position") ? (Vector3)args["position"] : Axes(args, from), args, false);
	}

	public static void MoveBy (GameObject target, Hashtable args) {
		Vector3 from = target.transform.position;
		Add(target, "move", from, from + Axes(args, Vector3.zero), args, false);
	}

	public static void ScaleTo (GameObject target, Hashtable args) {
		Add(target, "scale", target.transform.localScale, Axes(args, target.transform.localScale), args, false);
	}

	public static void RotateTo (GameObject target, Hashtable args) {
		bool local = args.Contains("islocal") && (bool)args["islocal"];
		Vector3 from = local ? target.transform.localEulerAngles : target.transform.eulerAngles;
		Add(target, "rotate", from, Axes(args, from), args, local);
	}

	public static void FadeTo (GameObject target, Hashtable args) {
		float alpha = target.renderer.material.color.a;
		Add(target, "fade", new Vector3(alpha, 0, 0), new Vector3(Number(args, "alpha", alpha), 0, 0), args, false);
	}

	static void Add (GameObject target, string kind, Vector3 from, Vector3 to, Hashtable args, bool local) {
		iTween tween = (iTween)target.components.Find(c => c is iTween && ((iTween)c).kind == kind && !((iTween)c).done) ?? target.AddComponent<iTween>();
		tween.kind = kind;
		tween.local = local;
		tween.from = from;
		tween.to = to;
		tween.elapsed = 0;
		tween.duration = args.Contains("time") || !args.Contains("speed") ? Number(args, "time", 1) : (to - from).magnitude / Number(args, "speed", 1);
	}

	void Update () {
		elapsed += Time.deltaTime;
		float t = duration > 0 ? Math.Min(1, elapsed / duration) : 1;
		Vector3 value = t < 1 ? from + (to - from) * t : to;
		if (kind == "move")
			transform.position = value;
		else if (kind == "scale")
			transform.localScale = value;
		else if (kind == "rotate" && local)
			transform.localEulerAngles = value;
		else if (kind == "rotate")
			transform.eulerAngles = value;
		else {
			Color color = renderer.material.color;
			color.a = value.x;
			renderer.material.color = color;
		}
		if (t >= 1) {
			done = true;
			Destroy(this);
		}
	}
}
