// Stand-in for the part that Unity and its scene files play: the frame loop that calls the
// scripts' messages, scene loading, prefabs, trigger contacts and clicks. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Invocation { public string method; public float due, rate; }

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<KeyValuePair<float, Object>> destroyQueue = new List<KeyValuePair<float, Object>>();
		static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static readonly HashSet<Renderer> visible = new HashSet<Renderer>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static int frame;
		static bool inFrame;
		static int pendingLevel = -1;

		/// <summary>Registers the builder that lays out scene n for Application.LoadLevel(n).</summary>
		public static void Scene(int level, Action build) { scenes[level] = build; }

		/// <summary>Takes obj and its children out of the running scene, so that only its clones run.</summary>
		public static void Prefab(GameObject obj)
		{
			objects.Remove(obj);
			foreach (var child in obj.transform.children) Prefab(child.gameObject);
		}

		/// <summary>A press and release of key, seen by the next frame.</summary>
		public static void Tap(KeyCode key) { Input.tapped.Add(key); }

		/// <summary>A click on obj: OnMouseDown, then OnMouseUp, only through an active object's enabled Collider.</summary>
		public static void Click(GameObject obj)
		{
			var collider = obj.GetComponent<Collider>();
			if (!obj.activeInHierarchy || collider == null || !collider.enabled) return;
			foreach (var m in Scripts(obj)) Send(m, "OnMouseDown");
			foreach (var m in Scripts(obj)) Send(m, "OnMouseUp");
		}

		/// <summary>Clears the scene, saved data and time, as at a fresh start of the game.</summary>
		public static void Reset()
		{
			objects.Clear();
			destroyQueue.Clear();
			touching.Clear();
			visible.Clear();
			Input.tapped.Clear();
			PlayerPrefs.DeleteAll();
			Time.timeScale = 1;
			Time.time = Time.timeSinceLevelLoad = 0;
			frame = 0;
			pendingLevel = -1;
		}

		internal static void LoadLevel(int level)
		{
			pendingLevel = level;
			if (!inFrame) Load();
		}

		static void Load()
		{
			int level = pendingLevel;
			pendingLevel = -1;
			foreach (var go in objects.ToArray())
				if (go.transform.parent == null && !go.dontDestroy) DestroyNow(go);
			touching.Clear();
			Time.timeSinceLevelLoad = 0;
			scenes[level]();
		}

		/// <summary>
		/// One frame of dt seconds: Awake and Start for new active scripts, trigger contacts, Update,
		/// due Invokes and coroutines, LateUpdate, then the Destroys that have come due.
		/// </summary>
		public static void Step(float dt)
		{
			inFrame = true;
			frame++;
			Time.unscaledDeltaTime = dt;
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;
			Input.Frame();
			foreach (var m in Live()) if (!m.awoken) { m.awoken = true; Send(m, "Awake"); }
			foreach (var m in Live()) if (!m.started && m.enabled) { m.started = true; Send(m, "Start"); }
			Triggers();
			foreach (var m in Live()) if (m.enabled && m.started) Send(m, "Update");
			foreach (var m in Live())
			{
				foreach (var i in m.invokes.ToArray())
					if (i.due <= Time.time && m.invokes.Contains(i))
					{
						if (i.rate < 0) m.invokes.Remove(i); else i.due += i.rate;
						Send(m, i.method);
					}
				foreach (var co in m.coroutines.ToArray())
					if (!co.done && frame >= co.frame && Time.time >= co.resume) co.Step();
				m.coroutines.RemoveAll(c => c.done);
			}
			foreach (var m in Live()) if (m.enabled && m.started) Send(m, "LateUpdate");
			Visibility();
			foreach (var d in destroyQueue.ToArray())
				if (d.Key <= Time.time) { destroyQueue.Remove(d); DestroyNow(d.Value); }
			inFrame = false;
			if (pendingLevel >= 0) Load();
		}

		static List<MonoBehaviour> Live()
		{
			var list = new List<MonoBehaviour>();
			foreach (var go in objects.ToArray())
				if (!go.destroyed && go.activeInHierarchy) list.AddRange(Scripts(go));
			return list;
		}

		static IEnumerable<MonoBehaviour> Scripts(GameObject go) { return go.components.OfType<MonoBehaviour>().Where(m => !m.destroyed).ToArray(); }

		internal static void Send(MonoBehaviour m, string name, params object[] args)
		{
			if (m.destroyed) return;
			var key = (m.GetType(), name);
			if (!methods.TryGetValue(key, out var mi))
			{
				for (Type t = m.GetType(); mi == null && t != null; t = t.BaseType)
					mi = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
				methods[key] = mi;
			}
			if (mi != null) mi.Invoke(m, args);
		}

		internal static void StopCoroutines(GameObject go)
		{
			foreach (var m in go.components.OfType<MonoBehaviour>()) m.coroutines.Clear();
			foreach (var child in go.transform.children) StopCoroutines(child.gameObject);
		}

		static GameObject Root(GameObject go) { return go.transform.parent == null ? go : Root(go.transform.parent.gameObject); }

		/// <summary>Colliders touch while their x-y distance is under the sum of their radii.</summary>
		static void Triggers()
		{
			var live = objects.Where(o => !o.destroyed && o.activeInHierarchy)
				.SelectMany(o => o.components.OfType<Collider>()).Where(c => c.enabled && !c.destroyed).ToArray();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < live.Length; i++)
				for (int j = i + 1; j < live.Length; j++)
				{
					Collider a = live[i], b = live[j];
					Vector3 d = a.transform.position - b.transform.position;
					if (Math.Sqrt(d.x * d.x + d.y * d.y) >= a.radius + b.radius || Root(a.gameObject) == Root(b.gameObject)) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					foreach (var m in Scripts(a.gameObject)) Send(m, "OnTriggerEnter", b);
					foreach (var m in Scripts(b.gameObject)) Send(m, "OnTriggerEnter", a);
				}
			touching.Clear();
			touching.UnionWith(now);
		}

		/// <summary>A renderer is in view within 30 units of the centre across and 50 up or down.</summary>
		static void Visibility()
		{
			foreach (var r in objects.Where(o => !o.destroyed && o.activeInHierarchy).SelectMany(o => o.components.OfType<Renderer>()).ToArray())
			{
				Vector3 p = r.transform.position;
				if (Math.Abs(p.x) <= 30 && Math.Abs(p.y) <= 50) visible.Add(r);
				else if (visible.Remove(r)) foreach (var m in Scripts(r.gameObject)) Send(m, "OnBecameInvisible");
			}
		}

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject go)
			{
				foreach (var child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
				foreach (var c in go.components.ToArray()) DestroyNow(c);
				go.destroyed = true;
				objects.Remove(go);
				go.transform.SetParentLocal(null);
				return;
			}
			if (obj is MonoBehaviour m && m.awoken) Send(m, "OnDestroy");
			obj.destroyed = true;
			if (obj is Component comp) comp.gameObject.components.Remove(comp);
		}
	}
}
