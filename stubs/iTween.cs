// A small working replacement for iTween, the tweening library: MoveBy and MoveTo move an object
// frame by frame over the given time; a new tween on an object replaces the one it had.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInOutSine }

	Vector3[] path;
	float time, elapsed;
	EaseType ease;

	public static Hashtable Hash(params object[] args)
	{
		var h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveBy(GameObject target, Hashtable args)
	{
		Vector3 from = target.transform.position;
		Vector3 by = new Vector3(Number(args, "x"), Number(args, "y"), Number(args, "z"));
		Start(target, new[] { from, from + target.transform.rotation * by }, args);
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		var nodes = new List<Vector3> { target.transform.position };
		nodes.AddRange((Vector3[])args["path"]);
		Start(target, nodes.ToArray(), args);
	}

	static float Number(Hashtable args, string key) { return args.ContainsKey(key) ? System.Convert.ToSingle(args[key]) : 0; }

	static void Start(GameObject target, Vector3[] path, Hashtable args)
	{
		iTween tween = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
		tween.path = path;
		tween.time = Number(args, "time");
		tween.elapsed = 0;
		tween.ease = args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.linear;
	}

	void Update()
	{
		if (path == null) return;
		elapsed += Time.deltaTime;
		float t = time > 0 && elapsed < time ? elapsed / time : 1;
		if (ease == EaseType.easeInOutSine) t = (1 - Mathf.Sin((t + 0.5f) * 3.14159265f)) / 2;
		transform.position = PointOnPath(t);
		if (elapsed >= time) path = null;
	}

	/// <summary>The point a share t of the way along the path's length.</summary>
	Vector3 PointOnPath(float t)
	{
		float total = 0;
		for (int i = 1; i < path.Length; i++) total += (path[i] - path[i - 1]).magnitude;
		float left = t * total;
		for (int i = 1; i < path.Length; i++)
		{
			float seg = (path[i] - path[i - 1]).magnitude;
			if (left <= seg && seg > 0) return path[i - 1] + (path[i] - path[i - 1]) * (left / seg);
			left -= seg;
		}
		return path[path.Length - 1];
	}
}

/// <summary>A named path of nodes, registered when it wakes.</summary>
public class iTweenPath : MonoBehaviour
{
	static readonly Dictionary<string, iTweenPath> paths = new Dictionary<string, iTweenPath>();
	public string pathName = "";
	public List<Vector3> nodes = new List<Vector3>();

	void Awake() { paths[pathName] = this; }

	public static Vector3[] GetPath(string requestedName) { return paths[requestedName].nodes.ToArray(); }
}
