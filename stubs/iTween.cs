// Replacement for iTween (an outside tweening library), written from its callers here: ValueTo
// moves a value from "from" to "to" over "time" seconds, linearly, and calls "onupdate" every frame,
// last with exactly "to". It runs on the target object and stops when that object is deactivated.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear }

	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2) {
			hash [args [i]] = args [i + 1];
		}
		return hash;
	}

	public static void ValueTo (GameObject target, Hashtable args)
	{
		iTween tween = target.GetComponent<iTween> () ?? target.AddComponent<iTween> ();
		tween.StartCoroutine (tween.valueTo (Convert.ToSingle (args ["from"]), Convert.ToSingle (args ["to"]),
			Convert.ToSingle (args ["time"]), (Action<object>)args ["onupdate"]));
	}

	IEnumerator valueTo (float from, float to, float time, Action<object> onupdate)
	{
		float elapsed = 0f;
		bool last;
		do {
			yield return null;
			elapsed += Time.deltaTime;
			last = elapsed + 0.0001f >= time;
			onupdate (last ? to : from + (to - from) * elapsed / time);
		} while (!last);
	}
}
