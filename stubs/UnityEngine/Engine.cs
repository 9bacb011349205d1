// Stand-in for Unity's engine loop, the part that Unity does and no script calls: the scene's objects, the messages
// (Awake, OnEnable, Start, Update, LateUpdate), Instantiate's copies, SendMessage's lookup and the physics contacts.
// An exception inside a message is logged and the loop goes on, as in Unity; logged exceptions and errors are counted.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		static bool loaded;

		public static int ErrorCount { get; internal set; }
		internal static int Generation { get; private set; }

		internal static void Register(GameObject go) { objects.Add(go); }

		internal static List<GameObject> Objects() { return objects; }

		// A new, empty scene: Unity's state as at the start of play (GAME_SEED, where set, seeds Random).
		public static void Reset()
		{
			objects.Clear();
			loaded = false;
			ErrorCount = 0;
			Generation++;
			Time.timeScale = 1f;
			Time.fixedDeltaTime = 0.02f;
			Input.Reset();
			string seed = Environment.GetEnvironmentVariable("GAME_SEED");
			Random.Seed(int.TryParse(seed, out int s) ? s : (int?)null);
			UICamera.currentCamera = null;
			UICamera.lastWorldPosition = Vector3.zero;
			UIPopupList.current = null;
		}

		// The scene is loaded: Awake and OnEnable of every active object, before any Start.
		public static void Load()
		{
			loaded = true;
			foreach (GameObject go in objects.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components.ToArray())
						if (c is MonoBehaviour mb) Awaken(mb);
		}

		public static void Frame()
		{
			var live = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is MonoBehaviour mb) live.Add(mb);
			foreach (MonoBehaviour mb in live)
				if (Runs(mb) && !mb.started) { mb.started = true; Message(mb, "Start"); }
			foreach (MonoBehaviour mb in live)
				if (Runs(mb) && mb.started) Message(mb, "Update");
			foreach (MonoBehaviour mb in live)
				if (Runs(mb) && mb.started) Message(mb, "LateUpdate");
			foreach (GameObject go in objects)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
					{
						if (c is AudioSource a) a.Tick(Time.unscaledDeltaTime);
						else if (c is ParticleSystem p) p.Tick(Time.deltaTime);
						else if (c is Animation an && an.enabled) an.Tick(Time.deltaTime);
					}
		}

		static bool Runs(MonoBehaviour mb) { return mb.awoken && mb.enabled && mb.gameObject.activeInHierarchy; }

		internal static void Awaken(MonoBehaviour mb)
		{
			if (!loaded || mb.awoken) return;
			mb.awoken = true;
			Message(mb, "Awake");
			if (mb.enabled) Message(mb, "OnEnable");
		}

		internal static void Enabled(MonoBehaviour mb)
		{
			if (loaded && mb.awoken) Message(mb, "OnEnable");
		}

		// An object became active: its own and its active children's scripts wake or are enabled.
		internal static void Activated(GameObject go)
		{
			if (!loaded || !go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour mb)
				{
					if (!mb.awoken) Awaken(mb);
					else if (mb.enabled) Message(mb, "OnEnable");
				}
			foreach (Transform child in go.transform.children.ToArray()) Activated(child.gameObject);
		}

		static void Message(MonoBehaviour mb, string name)
		{
			MethodInfo m = FindMethod(mb.GetType(), name, 0);
			if (m != null) Call(mb, m, null);
		}

		// The method that SendMessage and the engine call: private too, with no argument or with one.
		internal static MethodInfo FindMethod(Type type, string name, int args)
		{
			if (methods.TryGetValue((type, name, args), out MethodInfo found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && (m.GetParameters().Length == args || m.GetParameters().Length == 0)) { found = m; break; }
			methods[(type, name, args)] = found;
			return found;
		}

		internal static void Call(Component target, MethodInfo m, object[] args)
		{
			try
			{
				if (args != null) args = new[] { Convert(args[0], m.GetParameters()[0].ParameterType) };
				m.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				ErrorCount++;
				Console.WriteLine("exception: " + e.InnerException);
			}
		}

		static object Convert(object value, Type type)
		{
			if (value == null || type.IsInstanceOfType(value)) return value;
			return System.Convert.ChangeType(value, type);
		}

		// A physics contact: each side gets OnTriggerEnter (where a collider is a trigger) or OnCollisionEnter
		// with the other's collider. There is no contact where a collider is missing or disabled.
		public static bool Contact(GameObject a, GameObject b)
		{
			Collider ca = ColliderOf(a), cb = ColliderOf(b);
			if (ca == null || cb == null || !ca.enabled || !cb.enabled) return false;
			bool trigger = ca.isTrigger || cb.isTrigger;
			Notify(a, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? (object)cb : new Collision(cb));
			Notify(b, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? (object)ca : new Collision(ca));
			return true;
		}

		static Collider ColliderOf(GameObject go) { return go.GetComponent<Collider>() ?? go.GetComponentInChildren<Collider>(); }

		// An event that needs no receiver (physics, NGUI's taps): the object's scripts that have the method get it.
		public static void Notify(GameObject go, string name, object arg)
		{
			foreach (Component c in go.components.ToArray())
			{
				if (!(c is MonoBehaviour)) continue;
				MethodInfo m = FindMethod(c.GetType(), name, arg == null ? 0 : 1);
				if (m != null) Call(c, m, m.GetParameters().Length == 0 ? null : new[] { arg });
			}
		}

		// Instantiate: a deep copy of the object, its children and its components. As Unity, a script's copy keeps
		// the values of its public fields, with references inside the copied objects pointed at their copies.
		internal static GameObject Clone(GameObject original)
		{
			var map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(original, null, map);
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Key is MonoBehaviour src && !IsStandIn(src.GetType())) CopyFields(src, pair.Value, map);
			if (copy.activeInHierarchy) Activated(copy);
			return copy;
		}

		static bool IsStandIn(Type t) { return t.Assembly == typeof(Engine).Assembly; }

		static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			var go = new GameObject(parent == null ? src.name + "(Clone)" : src.name);
			go.SetActive(src.activeSelf);
			map[src] = go;
			map[src.transform] = go.transform;
			go.transform.localScale = src.transform.localScale;
			go.transform.localRotation = src.transform.localRotation;
			go.transform.localPosition = src.transform.localPosition;
			if (parent != null) go.transform.Attach(parent);
			foreach (Component c in src.components)
			{
				if (c is Transform) continue;
				Component dup = IsStandIn(c.GetType()) ? c.Copy() : (Component)Activator.CreateInstance(c.GetType());
				dup.owner = go;
				if (dup is MonoBehaviour mb) { mb.awoken = false; mb.started = false; }
				if (dup is Behaviour b) b.isEnabled = ((Behaviour)c).isEnabled;
				dup.Cloned();
				go.components.Add(dup);
				map[c] = dup;
			}
			foreach (Transform child in src.transform.children) CopyTree(child.gameObject, go.transform, map);
			return go;
		}

		static void CopyFields(Object src, Object dst, Dictionary<Object, Object> map)
		{
			for (Type t = src.GetType(); !IsStandIn(t); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
				{
					if (f.IsDefined(typeof(NonSerializedAttribute))) continue;
					object v = f.GetValue(src);
					if (Serialized(v, map, out object copy)) f.SetValue(dst, copy);
				}
		}

		static bool Serialized(object v, Dictionary<Object, Object> map, out object copy)
		{
			copy = v;
			if (v == null || v is string || v.GetType().IsValueType) return true;
			if (v is Object o) { copy = map.TryGetValue(o, out Object m) ? m : o; return true; }
			if (v is Array a)
			{
				Array b = (Array)a.Clone();
				for (int i = 0; i < a.Length; i++) if (Serialized(a.GetValue(i), map, out object e)) b.SetValue(e, i);
				copy = b;
				return true;
			}
			if (v is IList list && v.GetType().IsGenericType)
			{
				var l = (IList)Activator.CreateInstance(v.GetType());
				foreach (object e in list) l.Add(Serialized(e, map, out object ec) ? ec : null);
				copy = l;
				return true;
			}
			return false;
		}
	}
}
