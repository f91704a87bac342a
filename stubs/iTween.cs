// Stand-in for iTween (the tweening plugin), not iTween itself: there is no renderer here, so a
// tween lands on its end values at once and then sends its oncomplete message. Keys are
// case-insensitive, as iTween's are.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) hash [args [i]] = args [i + 1];
		return hash;
	}

	public static void ScaleTo (GameObject target, Hashtable args)
	{
		target.transform.localScale = End (target.transform.localScale, args);
		Complete (target, args);
	}

	// A tween "from" ends where the object stands.
	public static void ScaleFrom (GameObject target, Hashtable args)
	{
		Complete (target, args);
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		Transform t = target.transform;
		if (args.Contains ("islocal") && (bool)args ["islocal"]) t.localPosition = End (t.localPosition, args);
		else t.position = End (t.position, args);
		Complete (target, args);
	}

	public static void MoveFrom (GameObject target, Hashtable args)
	{
		Complete (target, args);
	}

	public static void RotateTo (GameObject target, Hashtable args)
	{
		target.transform.localEulerAngles = End (target.transform.localEulerAngles, args);
		Complete (target, args);
	}

	static Vector3 End (Vector3 from, Hashtable args)
	{
		return new Vector3 (Axis (args, "x", from.x), Axis (args, "y", from.y), Axis (args, "z", from.z));
	}

	static float Axis (Hashtable args, string key, float current)
	{
		return args.Contains (key) ? Convert.ToSingle (args [key]) : current;
	}

	static void Complete (GameObject target, Hashtable args)
	{
		if (!args.Contains ("oncomplete")) return;
		GameObject receiver = args.Contains ("oncompletetarget") ? (GameObject)args ["oncompletetarget"] : target;
		receiver.SendMessage ((string)args ["oncomplete"], args ["oncompleteparams"]);
	}
}
