// Small working replacement for iTween, the outside tweening code: Hash, EaseType and MoveTo only.
// A tween is a component on its target that the engine's frame loop moves in game time; easing is left
// out, so every move is linear.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {

	public enum EaseType { easeInOutQuad }

	Hashtable args;
	float elapsed;
	bool moving;
	Vector3 from, to;

	/// <summary>Pairs of key and value; keys are matched without regard to case.</summary>
	public static Hashtable Hash (params object[] args){
		Hashtable hash = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < args.Length; i += 2) hash [args [i]] = args [i + 1];
		return hash;
	}

	/// <summary>
	/// After "delay" seconds, brings the target's local position to "position", or its x to "x", over
	/// "time" seconds, then sends "oncomplete" to "oncompletetarget" (or to the target).
	/// </summary>
	public static void  MoveTo (GameObject target, Hashtable args){
		target.AddComponent<iTween> ().args = args;
	}

	float Number (string key, float value){
		return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : value;
	}

	void  Update (){
		float delay = Number ("delay", 0), time = Number ("time", 1);
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		Transform transform = gameObject.transform;
		if (!moving){
			moving = true;
			from = transform.localPosition;
			to = args.ContainsKey ("position") ? (Vector3)args ["position"] : new Vector3 (Number ("x", 0), from.y, from.z);
		}
		float done = Math.Min ((elapsed - delay) / time, 1);
		transform.localPosition = Vector3.Lerp (from, to, done);
		if (done < 1) return;
		enabled = false;
		if (args.ContainsKey ("oncomplete"))
			((GameObject)(args ["oncompletetarget"] ?? gameObject)).SendMessage ((string)args ["oncomplete"]);
	}
}
