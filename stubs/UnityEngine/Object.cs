// Stand-in for the Unity engine (UnityEngine): objects, game objects and components, with no
// rendering, audio or physics engine behind them. Engine.cs runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Unity also accepts component and ScriptableObject fields, but this attribute is declared for
	/// fields only.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	public class Object
	{
		string _name = "";
		internal bool destroyed;
		internal bool dontDestroy;

		public virtual string name { get { return _name; } set { _name = value; } }

		public static bool operator ==(Object a, Object b)
		{
			bool an = (object)a == null || a.destroyed, bn = (object)b == null || b.destroyed;
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object other ? this == other : o == null && destroyed; }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static Object Instantiate(Object original)
		{
			// Only a GameObject may be passed here, and a component throws an invalid cast; Unity
			// clones a component's whole object and returns the copied component.
			GameObject go = (GameObject)original;
			return Instantiate(original, go.transform.position, go.transform.rotation);
		}

		/// <summary>
		/// Clones a GameObject with its children and components into the running scene. Public and
		/// [SerializeField] fields are copied, and references into the original's own hierarchy point
		/// at the clone's parts; other fields keep their initial values, as Unity's serializer does.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object>();
			GameObject copy = Clone((GameObject)original, null, map);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var pair in map)
				if (pair.Key is Component from)
					CopyFields(from, (Component)pair.Value, map);
			// No Awake or OnEnable has run on the clone when this returns, unlike Unity, which
			// wakes an active clone inside Instantiate.
			return copy;
		}

		static GameObject Clone(GameObject from, Transform parent, Dictionary<Object, Object> map)
		{
			var go = new GameObject(from.name, from.transform.GetType());
			go.tag = from.tag;
			go.activeSelf = from.activeSelf;
			map[from] = go;
			map[from.transform] = go.transform;
			go.transform.localPosition = from.transform.localPosition;
			go.transform.localRotation = from.transform.localRotation;
			go.transform.localScale = from.transform.localScale;
			if (parent != null) go.transform.SetParentLocal(parent);
			foreach (var c in from.components)
				if (!(c is Transform))
					map[c] = go.Attach((Component)Activator.CreateInstance(c.GetType()));
			foreach (var child in from.transform.children)
				Clone(child.gameObject, go.transform, map);
			return go;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			if (from is Transform) return;
			for (Type t = from.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
					object v = f.GetValue(from);
					if (v is Object o && map.TryGetValue(o, out var mapped)) v = mapped;
					else if (v is Array a && typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
					{
						var arr = (Array)a.Clone();
						for (int i = 0; i < arr.Length; i++)
							if (arr.GetValue(i) is Object e && map.TryGetValue(e, out var m)) arr.SetValue(m, i);
						v = arr;
					}
					f.SetValue(to, v);
				}
			if (from is Behaviour b) ((Behaviour)to).enabled = b.enabled;
		}

		public static void Destroy(Object obj) { Destroy(obj, 0); }
		public static void Destroy(Object obj, float t)
		{
			if (obj == null) return;
			Engine.destroyQueue.Add(new KeyValuePair<float, Object>(Time.time + t, obj));
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.dontDestroy = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf { get; internal set; } = true;
		public Transform transform { get; private set; }

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			transform = (Transform)Attach(Array.IndexOf(components, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform());
			foreach (var t in components)
				if (!typeof(Transform).IsAssignableFrom(t)) Attach((Component)Activator.CreateInstance(t));
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			activeSelf = value;
			if (!value) Engine.StopCoroutines(this);
		}

		internal Component Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		/// <summary>
		/// This returns before Awake runs, whereas Unity calls Awake on a component added to an
		/// active object before AddComponent returns.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() { return (T)Attach(new T()); }

		public T GetComponent<T>() where T : class
		{
			foreach (var c in components)
				if (c is T t && !c.destroyed) return t;
			return null;
		}

		public static GameObject Find(string name)
		{
			// Only an exact name matches here, while Unity also reads a name containing slashes as
			// a path through the hierarchy.
			foreach (var go in Engine.objects)
				if (go.name == name && !go.destroyed && go.activeInHierarchy) return go;
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// A tag that is not defined gives an empty array in this stub, unlike Unity, which
			// throws.
			return Engine.objects.FindAll(go => go.tag == tag && !go.destroyed && go.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal readonly List<Engine.Invocation> invokes = new List<Engine.Invocation>();
		internal readonly List<Coroutine> coroutines = new List<Coroutine>();

		public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, -1); }
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			invokes.Add(new Engine.Invocation { method = methodName, due = Time.time + time, rate = repeatRate });
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var co = new Coroutine { routine = routine };
			coroutines.Add(co);
			co.Step();
			return co;
		}
	}

	public sealed class Coroutine
	{
		internal IEnumerator routine;
		internal float resume;
		internal int frame;
		internal bool done;

		internal void Step()
		{
			if (!routine.MoveNext()) { done = true; return; }
			resume = routine.Current is WaitForSeconds w ? Time.time + w.seconds : Time.time;
			frame = Engine.frame + 1;
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
