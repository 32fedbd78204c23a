// Stand-in for iTween, a tween library that no registry serves: MoveTo and RotateTo add this behaviour
// to the object, which moves or turns it from where it is to the target over the time on the engine
// stand-in's clock, at an even pace, ends exactly on the target and then removes itself. A new tween
// of the same kind on an object replaces the running one.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear
	}

	bool rotate, local;
	Vector3 from, to;
	float time, elapsed;

	/// <summary>Pairs of key and value.</summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
		{
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		Launch(target, false, false, position, time);
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, false, Equals(args["islocal"], true), (Vector3)args["position"], Convert.ToSingle(args["time"]));
	}

	public static void RotateTo(GameObject target, Vector3 rotation, float time)
	{
		Launch(target, true, false, rotation, time);
	}

	/// <summary>"z" turns the object to that angle about z, keeping x and y.</summary>
	public static void RotateTo(GameObject target, Hashtable args)
	{
		Vector3 rotation = target.transform.eulerAngles;
		rotation.z = Convert.ToSingle(args["z"]);
		Launch(target, true, Equals(args["islocal"], true), rotation, Convert.ToSingle(args["time"]));
	}

	static void Launch(GameObject target, bool rotate, bool local, Vector3 to, float time)
	{
		iTween tween = target.components.Find(c => c is iTween t && t.rotate == rotate) as iTween ?? target.AddComponent<iTween>();
		tween.rotate = rotate;
		tween.local = local;
		tween.from = tween.Value;
		tween.to = to;
		tween.time = time;
		tween.elapsed = 0f;
	}

	/// <summary>The rotation is kept as Euler angles, the same in local and world space.</summary>
	Vector3 Value
	{
		get => rotate ? transform.eulerAngles : local ? transform.localPosition : transform.position;
		set
		{
			if (rotate)
			{
				transform.eulerAngles = value;
			}
			else if (local)
			{
				transform.localPosition = value;
			}
			else
			{
				transform.position = value;
			}
		}
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed >= time)
		{
			Value = to;
			Destroy(this);
		}
		else
		{
			Value = from + (to - from) * (elapsed / time);
		}
	}
}
