// A small working replacement for the iTween tweening library: MoveTo and FadeTo, each run by a
// component added to the target and driven by the engine's frames.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Hashtable args;
	bool fade, begun;
	float start;
	Vector3 from;
	float fromAlpha;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash [args [i]] = args [i + 1];
		return hash;
	}

	// Takes transform.position's "x" and/or "y" to the values given.
	public static void MoveTo (GameObject target, Hashtable args) { Add (target, args, false); }

	// Takes the target's GUITexture color alpha to "alpha".
	public static void FadeTo (GameObject target, Hashtable args) { Add (target, args, true); }

	static void Add (GameObject target, Hashtable args, bool fade)
	{
		iTween tween = target.AddComponent<iTween> ();
		tween.args = args;
		tween.fade = fade;
		tween.start = Time.time + tween.Get ("delay", 0);
	}

	float Get (string key, float otherwise)
	{
		return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : otherwise;
	}

	// Linear over "time" seconds, from the values the target has when the delay is over.
	void Update ()
	{
		if (Time.time < start)
			return;
		GUITexture texture = GetComponent<GUITexture> ();
		if (!begun) {
			begun = true;
			from = transform.position;
			fromAlpha = texture != null ? texture.color.a : 0;
		}
		float k = Math.Min (1, (Time.time - start) / Get ("time", 1));
		if (fade) {
			Color c = texture.color;
			c.a = fromAlpha + (Get ("alpha", fromAlpha) - fromAlpha) * k;
			texture.color = c;
		} else
			transform.position = new Vector3 (from.x + (Get ("x", from.x) - from.x) * k, from.y + (Get ("y", from.y) - from.y) * k, from.z);
		if (k >= 1)
			enabled = false;
	}
}
