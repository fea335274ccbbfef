// Stand-in for the Unity engine's player loop. Engine.Frame() runs one frame: a pending scene load,
// 2D physics, Start/Update, the update managers, coroutines, then the destroys that fell due. The
// host and the tests drive it. Engine.Report lets stand-ins say what a player would see or hear.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<(Object obj, float due)> doomed = new List<(Object, float)>();
		static readonly List<Coroutine> routines = new List<Coroutine>();
		static readonly Dictionary<(Type, string, int), MethodInfo> messages = new Dictionary<(Type, string, int), MethodInfo>();
		static readonly List<KeyValuePair<string, string>> reports = new List<KeyValuePair<string, string>>();
		internal static int suspended;
		internal static event Action AfterUpdate;

		/// <summary>Exceptions thrown by scripts; like the engine, the frame logs them and goes on.</summary>
		public static readonly List<string> Errors = new List<string>();

		/// <summary>Sets (or with null clears) what a stand-in shows or plays, e.g. Report("BGM", "title").</summary>
		public static void Report(string what, string state)
		{
			int i = reports.FindIndex(r => r.Key == what);
			if (i >= 0) reports.RemoveAt(i);
			if (state != null) reports.Add(new KeyValuePair<string, string>(what, state));
		}
		/// <summary>What the stand-ins report now, as "what: state" lines in the order first reported.</summary>
		public static IEnumerable<string> Reports => reports.Select(r => r.Key + ": " + r.Value);

		/// <summary>Runs one frame.</summary>
		public static void Frame()
		{
			SceneManagement.SceneManager.LoadPending();
			Time.Advance();
			var now = Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour b in now)
				if (b.live && !b.started) { b.started = true; Call(b, "Start"); }
			Physics2D.Step();
			foreach (MonoBehaviour b in now)
				if (b.live && b.started) Call(b, "Update");
			AfterUpdate?.Invoke();
			foreach (Coroutine c in routines.ToArray()) Resume(c);
			routines.RemoveAll(c => c.done);
			foreach (var d in doomed.ToArray())
				if (d.due <= Time.time + 1e-4f) { doomed.Remove(d); DestroyNow(d.obj); }
			// Preferences are written to disk at the end of every frame here, whereas Unity writes
			// them only on quit or on an explicit PlayerPrefs.Save.
			PlayerPrefs.Save();
		}
		public static void Frames(int n) { for (int i = 0; i < n; i++) Frame(); }

		/// <summary>Destroys every object, kept ones too, and clears reports and errors (a fresh start for tests).</summary>
		public static void Reset()
		{
			foreach (GameObject g in objects.Where(g => g.transform.parentT == null).ToList()) DestroyNow(g);
			objects.Clear(); doomed.Clear(); routines.Clear(); reports.Clear(); Errors.Clear();
			SceneManagement.SceneManager.Clear();
			Physics2D.Clear();
			Time.timeScale = 1f;
		}

		/// <summary>The scene object at a path of names ("Canvas/Panel/Button"), or, when no root has the first
		/// name, under the only object anywhere with that name. Null if none or not unique.</summary>
		public static GameObject Find(string path) => Find(path, objects.Where(g => !g.prefab));
		/// <summary>
		/// Inactive objects are matched too, and several matches give null, whereas Unity's
		/// GameObject.Find returns only active objects and takes the first match.
		/// </summary>
		internal static GameObject Find(string path, IEnumerable<GameObject> pool)
		{
			string[] parts = path.Split(new[] { '/' }, 2);
			var all = pool.Where(g => !g.destroyed).ToList();
			var starts = all.Where(g => g.transform.parentT == null && g.name == parts[0]).ToList();
			if (starts.Count == 0) starts = all.Where(g => g.name == parts[0]).ToList();
			var hits = starts.Select(g => parts.Length == 1 ? g.transform : Walk(g.transform, parts[1])).Where(t => t != null).ToList();
			return hits.Count == 1 ? hits[0].gameObject : null;
		}
		// Transform.Find; "Name#n" picks the n-th (from 0) of the children with that name: list rows share one.
		internal static Transform Walk(Transform t, string path)
		{
			foreach (string part in path.Split('/'))
			{
				int hash = part.LastIndexOf('#'), n = 0;
				string name = hash >= 0 && int.TryParse(part.Substring(hash + 1), out n) ? part.Substring(0, hash) : part;
				t = t == null ? null : Named(t, name).ElementAtOrDefault(n);
			}
			return t;
		}
		static List<Transform> Named(Transform parent, string name) => parent.children.Where(c => c.name == name && !c.gameObject.destroyed).ToList();
		/// <summary>The path Find takes to g: "Name#n" for the n-th (n > 0) of siblings that share a name.</summary>
		public static string PathOf(GameObject g)
		{
			Transform p = g.transform.parentT;
			if (p == null) return g.name;
			int n = Named(p, g.name).IndexOf(g.transform);
			return PathOf(p.gameObject) + "/" + g.name + (n > 0 ? "#" + n : "");
		}

		/// <summary>Active scene objects, in the order they were made.</summary>
		public static IEnumerable<GameObject> Live() => objects.Where(g => g.alive).ToList();
		internal static IEnumerable<Object> FindAll(Type type) =>
			type == typeof(GameObject) ? Live() : Live().SelectMany(g => g.components).Where(c => type.IsInstanceOfType(c) && !c.destroyed);

		// Brings the Awake/OnEnable/OnDisable state of an object's tree in line with its activity.
		internal static void Activate(GameObject go)
		{
			if (suspended > 0 || go == null || go.destroyed) return;
			Transform p = go.transform.parentT;
			bool parentAlive = p == null ? !go.prefab : p.gameObject.alive;
			Activate(go, parentAlive);
		}
		static void Activate(GameObject go, bool parentAlive)
		{
			go.alive = parentAlive && go.active && !go.destroyed;
			foreach (Behaviour b in go.components.OfType<Behaviour>().ToList())
			{
				if (b.destroyed) continue;
				if (go.alive && !b.awoken) { b.awoken = true; Call(b, "Awake"); }
				bool on = go.alive && b.enabled && !b.destroyed && !go.destroyed;
				if (on && !b.live) { b.live = true; b.Enabled(); Call(b, "OnEnable"); }
				else if (!on && b.live) { b.live = false; b.Disabled(); Call(b, "OnDisable"); }
			}
			foreach (Transform c in go.transform.children.ToList()) Activate(c.gameObject, go.alive);
		}

		internal static MethodInfo Message(Type type, string name, int argc)
		{
			if (messages.TryGetValue((type, name, argc), out MethodInfo m)) return m;
			for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == argc && !x.IsAbstract);
			return messages[(type, name, argc)] = m;
		}
		internal static void Call(Behaviour b, string name, params object[] args)
		{
			if (b is not MonoBehaviour) return;
			MethodInfo m = Message(b.GetType(), name, args.Length);
			if (m == null) return;
			try
			{
				object r = m.Invoke(b, args);
				if (r is IEnumerator e) StartCoroutine((MonoBehaviour)b, e);
			}
			catch (TargetInvocationException ex) { LogException(ex.InnerException); }
		}
		internal static void LogException(Exception ex)
		{
			Errors.Add(ex.GetType().Name + ": " + ex.Message);
			Console.Error.WriteLine(ex);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var c = new Coroutine { owner = owner };
			c.stack.Push(routine);
			routines.Add(c);
			Step(c);
			return c;
		}
		internal static void StopCoroutines(MonoBehaviour owner, string method)
		{
			foreach (Coroutine c in routines)
				if (c.owner == owner && c.method == method) c.done = true;
		}
		static void Resume(Coroutine c)
		{
			if (c.done) return;
			if (c.owner.destroyed || !c.owner.gameObject.alive) { c.done = true; return; }
			if (c.frame == Time.frameCount || c.waitFor is Coroutine inner && !inner.done) return;
			if (c.waitFor is float until && until > Time.time + 1e-4f) return;
			Step(c);
		}
		static void Step(Coroutine c)
		{
			c.waitFor = null;
			c.frame = Time.frameCount;
			while (!c.done)
			{
				IEnumerator top = c.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception ex) { LogException(ex); c.done = true; return; }
				if (!more)
				{
					c.stack.Pop();
					if (c.stack.Count == 0) c.done = true;
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator e) { c.stack.Push(e); continue; }
				if (y is WaitForSeconds w) c.waitFor = Time.time + w.seconds;
				else if (y is Coroutine inner) c.waitFor = inner;
				return;
			}
		}

		internal static void DestroyLater(Object obj, float delay)
		{
			if ((object)obj != null) doomed.Add((obj, Time.time + delay));
		}
		internal static void DestroyNow(Object obj)
		{
			if ((object)obj == null || obj.destroyed) return;
			if (obj is GameObject go)
			{
				go.transform.parentT?.children.Remove(go.transform);
				foreach (GameObject g in go.transform.Tree().Reverse())
				{
					foreach (Component c in g.components.ToList()) DestroyComponent(c);
					g.alive = false;
					g.destroyed = true;
					objects.Remove(g);
				}
			}
			else if (obj is Component c) { DestroyComponent(c); c.go.components.Remove(c); }
			else obj.destroyed = true;
		}
		static void DestroyComponent(Component c)
		{
			if (c is Behaviour b)
			{
				if (b.live) { b.live = false; b.Disabled(); Call(b, "OnDisable"); }
				if (b.awoken) Call(b, "OnDestroy");
			}
			c.destroyed = true;
		}

		internal static GameObject GameObjectOf(Object o) => o as GameObject ?? (o as Component)?.gameObject;

		// Instantiate: copies the tree of a GameObject (or of a component's object) with its components;
		// references into the copied tree are re-pointed to the copy.
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject src = GameObjectOf(original);
			if (src == null) { Object o = original.Copy(); o.destroyed = false; return o; }
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject root = CopyTree(src, null, map);
			root.name = src.name + "(Clone)";
			foreach (Component c in map.Values.OfType<Component>()) Repoint(c, map);
			root.transform.localPosition = position ?? src.transform.position;
			root.transform.localRotation = rotation ?? src.transform.rotation;
			root.transform.localScale = src.transform.lossyScale;
			Activate(root);
			return (Object)map[original];
		}
		static GameObject CopyTree(GameObject src, Transform parent, Dictionary<object, object> map)
		{
			var g = new GameObject(src.name, src.transform is RectTransform) { active = src.active, tag = src.tag, layer = src.layer };
			map[src] = g;
			g.components.Clear();
			foreach (Component c in src.components)
			{
				// Every field is copied, private unserialized ones too, whereas Unity's
				// Instantiate copies only serialized fields and leaves the others at their initial
				// values.
				var copy = (Component)c.Copy();
				copy.go = g;
				if (copy is Behaviour b) { b.awoken = b.live = b.started = false; }
				if (copy is Transform t) { t.children = new List<Transform>(); t.parentT = parent; parent?.children.Add(t); }
				g.components.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in src.transform.children) CopyTree(child.gameObject, g.transform, map);
			return g;
		}
		static readonly HashSet<Type> engineBases = new HashSet<Type> { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour), typeof(Transform) };
		static void Repoint(Component c, Dictionary<object, object> map)
		{
			for (Type t = c.GetType(); !engineBases.Contains(t); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(c);
					// Readonly fields other than UnityEvents are left as copied, so a readonly
					// reference into the source tree still points at the source.
					if (v == null || f.IsInitOnly && v is not Events.UnityEventBase) continue;
					if (v is Object o) { if (map.TryGetValue(o, out object n)) f.SetValue(c, n); }
					else if (v is Array a)
					{
						var copy = (Array)a.Clone();
						for (int i = 0; i < copy.Length; i++)
							if (copy.GetValue(i) is Object e && map.TryGetValue(e, out object n)) copy.SetValue(n, i);
						f.SetValue(c, copy);
					}
					else if (v is IList list && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
					{
						var copy = (IList)Activator.CreateInstance(v.GetType());
						foreach (object e in list) copy.Add(e != null && map.TryGetValue(e, out object n) ? n : e);
						f.SetValue(c, copy);
					}
					else if (v is Events.UnityEventBase ev) f.SetValue(c, ev.Copy(map));
				}
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float fixedDeltaTime = 0.02f;
		public static float deltaTime { get; private set; }
		public static float time { get; private set; }
		public static int frameCount { get; private set; }
		internal static void Advance()
		{
			frameCount++;
			// Each frame lasts exactly a sixtieth of a second times timeScale, not the measured
			// frame time Unity uses, so with timeScale 0.5 every frame adds about 0.00833 to time.
			deltaTime = 1f / 60f * timeScale;
			time += deltaTime;
		}
	}
}
