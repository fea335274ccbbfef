// Stand-in for UnityEngine.SceneManagement: LoadScene reads Scenes/<name>.txt next to the assemblies (a
// plain layout format: one object a line, two spaces of indent per level, components
// in brackets with inspector values) and builds it at the start of the next frame. Objects kept with
// DontDestroyOnLoad survive a single load; UnloadSceneAsync removes what an additive load built. A wrong type,
// path or field fails with file and line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine.Events;

namespace UnityEngine
{
	/// <summary>
	/// This operation is empty: Unity's AsyncOperation reports isDone, progress and a completed
	/// event, none of which exist here, so code cannot wait on it.
	/// </summary>
	public class AsyncOperation { }
}

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single, Additive }

	/// <summary>
	/// Only the name is kept; Unity's Scene also gives buildIndex, path, isLoaded and the root
	/// objects.
	/// </summary>
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		class Comp { public string type; public Type resolved; public List<(string key, string value)> values = new List<(string, string)>(); }
		class Node { public int line, depth; public string name, tag, layer; public bool inactive, prefab, rect; public Node parent; public List<Comp> comps = new List<Comp>(); public GameObject go; }
		class Parsed { public string name, file; public List<Node> nodes = new List<Node>(); }

		static readonly List<(Parsed scene, LoadSceneMode mode)> pending = new List<(Parsed, LoadSceneMode)>();
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
		static string active = "";
		static readonly Dictionary<string, List<GameObject>> roots = new Dictionary<string, List<GameObject>>();

		public static Scene GetActiveScene() => new Scene { name = active };

		public static void LoadScene(string sceneName) => LoadScene(sceneName, LoadSceneMode.Single);
		public static void LoadScene(string sceneName, LoadSceneMode mode)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Scenes", sceneName + ".txt");
			// A missing scene throws here, while Unity only logs an error for a scene it cannot
			// load, and the caller goes on.
			if (!File.Exists(file)) throw new ArgumentException("Scene '" + sceneName + "' not found (" + file + ")");
			pending.Add((Parse(sceneName, file), mode));
		}

		/// <summary>Destroys, at the end of the frame, the objects that a load of the scene built.</summary>
		public static AsyncOperation UnloadSceneAsync(string sceneName)
		{
			// Only the roots recorded when this scene was built are destroyed, with whatever is
			// under them at that moment; in Unity the scene's own object list decides, including
			// objects created in it while it was active.
			if (roots.Remove(sceneName, out List<GameObject> built)) built.ForEach(g => Object.Destroy(g));
			return new AsyncOperation();
		}

		internal static void Clear() { pending.Clear(); roots.Clear(); active = ""; }

		internal static void LoadPending()
		{
			while (pending.Count > 0)
			{
				var (scene, mode) = pending[0];
				pending.RemoveAt(0);
				if (mode == LoadSceneMode.Single)
				{
					foreach (GameObject g in Engine.objects.Where(g => g.transform.parentT == null && !g.keep).ToList()) Engine.DestroyNow(g);
					active = scene.name;
					roots.Clear();
					Engine.Report("scene", active);
				}
				Build(scene);
			}
		}

		static Exception Fail(Parsed s, int line, string message) => new InvalidDataException("Scenes/" + s.name + ".txt:" + line + ": " + message);

		static Parsed Parse(string name, string file)
		{
			var s = new Parsed { name = name, file = file };
			var open = new List<Node>();
			string[] lines = File.ReadAllLines(file);
			for (int i = 0; i < lines.Length; i++)
			{
				string line = lines[i];
				if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#")) continue;
				int indent = line.Length - line.TrimStart(' ').Length;
				if (indent % 2 != 0 || indent / 2 > open.Count) throw Fail(s, i + 1, "bad indent");
				var n = new Node { line = i + 1, depth = indent / 2 };
				open.RemoveRange(n.depth, open.Count - n.depth);
				n.parent = n.depth > 0 ? open[n.depth - 1] : null;
				open.Add(n);
				List<object> tokens;
				try { int at = indent; tokens = Tokens(line, ref at, false); }
				catch (FormatException e) { throw Fail(s, i + 1, e.Message); }
				if (tokens.Count == 0 || tokens[0] is not string first) throw Fail(s, i + 1, "object name expected");
				n.name = Unquote(first);
				foreach (object t in tokens.Skip(1))
				{
					if (t is List<object> group)
					{
						// [Type field=value ... Type2 field=value ...]: a word without '=' starts the next component
						Comp c = null;
						foreach (string word in group.Cast<string>())
						{
							int eq = word.IndexOf('=');
							if (eq < 0)
							{
								c = new Comp { type = word };
								c.resolved = FindType(word) ?? throw Fail(s, n.line, "unknown component type '" + word + "'");
								n.comps.Add(c);
								if (typeof(EventSystems.UIBehaviour).IsAssignableFrom(c.resolved) || c.resolved == typeof(Canvas) || c.resolved == typeof(RectTransform)) n.rect = true;
							}
							else if (c == null || eq == 0) throw Fail(s, n.line, "'" + word + "' is not field=value of a component");
							else c.values.Add((word.Substring(0, eq), word.Substring(eq + 1)));
						}
					}
					else if ((string)t == "inactive") n.inactive = true;
					else if ((string)t == "prefab") n.prefab = true;
					else if (((string)t).StartsWith("tag=")) n.tag = Unquote(((string)t).Substring(4));
					else if (((string)t).StartsWith("layer=")) n.layer = Unquote(((string)t).Substring(6));
					else throw Fail(s, n.line, "unknown word '" + t + "'");
				}
				if (n.parent != null) { n.rect |= n.parent.rect; n.prefab |= n.parent.prefab; }
				s.nodes.Add(n);
			}
			return s;
		}

		// Splits a line into words; a quoted string and a [bracket group] count as one, "x" keeps its quotes.
		static List<object> Tokens(string line, ref int at, bool inGroup)
		{
			var list = new List<object>();
			var word = new StringBuilder();
			void End() { if (word.Length > 0) { list.Add(word.ToString()); word.Clear(); } }
			for (; at < line.Length; at++)
			{
				char ch = line[at];
				if (ch == '"')
				{
					int close = at + 1;
					while (close < line.Length && line[close] != '"') close += line[close] == '\\' ? 2 : 1;
					if (close >= line.Length) throw new FormatException("unclosed quote");
					word.Append(line, at, close - at + 1);
					at = close;
				}
				else if (ch == ' ' || ch == '\t') End();
				else if (ch == '[' && !inGroup && word.Length == 0)
				{
					at++;
					var group = Tokens(line, ref at, true);
					if (group.Count == 0) throw new FormatException("empty []");
					list.Add(group);
				}
				else if (ch == ']' && inGroup) { End(); return list; }
				else word.Append(ch);
			}
			if (inGroup) throw new FormatException("unclosed [");
			End();
			return list;
		}

		static string Unquote(string s) => s.Length >= 2 && s[0] == '"' && s[s.Length - 1] == '"'
			? s.Substring(1, s.Length - 2).Replace("\\\"", "\"").Replace("\\n", "\n").Replace("\\\\", "\\") : s;

		/// <summary>A component type by name: the engine's (UnityEngine, UnityEngine.UI) or the game's.</summary>
		internal static Type FindType(string name)
		{
			if (types.TryGetValue(name, out Type t)) return t;
			try { Assembly.Load("Game"); } catch (IOException) { }
			t = AppDomain.CurrentDomain.GetAssemblies()
				.SelectMany(a => new[] { name, "UnityEngine." + name, "UnityEngine.UI." + name }.Select(n => a.GetType(n)))
				.FirstOrDefault(x => x != null && (typeof(Component).IsAssignableFrom(x) || x == typeof(GameObject)));
			return types[name] = t;
		}

		static void Build(Parsed s)
		{
			Engine.suspended++;
			try
			{
				foreach (Node n in s.nodes)
				{
					n.go = new GameObject(n.name, n.rect) { active = !n.inactive, prefab = n.prefab };
					if (n.tag != null) n.go.tag = n.tag;
					if (n.layer != null) n.go.layer = int.TryParse(n.layer, out int l) ? l : LayerMask.NameToLayer(n.layer);
					if (n.parent != null) { n.go.transform.parentT = n.parent.go.transform; n.parent.go.transform.children.Add(n.go.transform); }
					foreach (Comp c in n.comps)
						if (!typeof(Transform).IsAssignableFrom(c.resolved) && (c.resolved.IsAbstract || c.resolved == typeof(GameObject)))
							throw Fail(s, n.line, "'" + c.type + "' cannot be added");
						else if (!typeof(Transform).IsAssignableFrom(c.resolved)) n.go.AddComponent(c.resolved);
				}
				var pool = s.nodes.Select(n => n.go).Concat(Engine.objects.Where(g => g.keep || g.transform.root.gameObject.keep)).Distinct().ToList();
				foreach (Node n in s.nodes)
				{
					var seen = new Dictionary<Type, int>();
					foreach (Comp c in n.comps)
					{
						Component target;
						if (typeof(Transform).IsAssignableFrom(c.resolved)) target = n.go.transform;
						else
						{
							seen[c.resolved] = seen.TryGetValue(c.resolved, out int k) ? k + 1 : 0;
							target = n.go.components.Where(x => x.GetType() == c.resolved).ElementAt(seen[c.resolved]);
						}
						foreach (var (key, value) in c.values)
						{
							try { Set(target, key, value, pool); }
							catch (Exception e) when (e is FormatException || e is ArgumentException || e is InvalidCastException || e is OverflowException)
							{ throw Fail(s, n.line, c.type + "." + key + ": " + e.Message); }
						}
					}
				}
			}
			finally { Engine.suspended--; }
			roots[s.name] = s.nodes.Where(n => n.parent == null).Select(n => n.go).ToList();
			foreach (Node n in s.nodes.Where(n => n.parent == null)) Engine.Activate(n.go);
		}

		static void Set(Component target, string key, string raw, List<GameObject> pool)
		{
			const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type t = target.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(key, all);
				if (f != null)
				{
					if (f.GetValue(target) is UnityEventBase ev) { AddListeners(ev, raw, pool); return; }
					f.SetValue(target, Convert(raw, f.FieldType, pool));
					return;
				}
				PropertyInfo p = t.GetProperty(key, all);
				if (p != null && p.CanWrite) { p.SetValue(target, Convert(raw, p.PropertyType, pool)); return; }
			}
			throw new ArgumentException("no such field");
		}

		// A path with a space is quoted: onClick="Panel/Scroll View/Content":Type.Method
		static GameObject Resolve(string path, List<GameObject> pool) =>
			Engine.Find(Unquote(path), pool) ?? throw new ArgumentException("no single object at '" + path + "'");

		static object Convert(string raw, Type t, List<GameObject> pool)
		{
			var inv = CultureInfo.InvariantCulture;
			if (raw.StartsWith("@"))
			{
				GameObject go = Resolve(raw.Substring(1), pool);
				if (t == typeof(GameObject)) return go;
				if (typeof(Component).IsAssignableFrom(t)) return go.GetComponent(t) ?? throw new ArgumentException("'" + raw.Substring(1) + "' has no " + t.Name);
				throw new ArgumentException("a reference cannot fill a " + t.Name);
			}
			if (raw.StartsWith("sprites:"))
			{
				int count = int.Parse(raw.Substring(8), inv);
				Sprite[] sprites = Enumerable.Range(0, count).Select(i => new Sprite { name = "Sprite" + i }).ToArray();
				if (t == typeof(Sprite)) return sprites.FirstOrDefault();
				if (t == typeof(Sprite[])) return sprites;
				throw new ArgumentException("sprites cannot fill a " + t.Name);
			}
			if (t == typeof(Vector3))
			{
				float[] v = raw.Split(',').Select(x => float.Parse(x, inv)).ToArray();
				return new Vector3(v[0], v[1], v.Length > 2 ? v[2] : 0);
			}
			Type element = t.IsArray ? t.GetElementType() : t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) ? t.GetGenericArguments()[0] : null;
			if (element != null)
			{
				var items = TopLevelSplit(raw, ',').Select(x => Convert(x, element, pool)).ToList();
				var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element));
				items.ForEach(x => list.Add(x));
				if (!t.IsArray) return list;
				Array a = Array.CreateInstance(element, items.Count);
				list.CopyTo(a, 0);
				return a;
			}
			bool quoted = raw.Length >= 2 && raw[0] == '"';
			string text = Unquote(raw);
			if (t == typeof(string)) return text;
			if (quoted && typeof(Object).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null)
			{
				var o = (Object)Activator.CreateInstance(t);
				o.name = text;
				return o;
			}
			if (t == typeof(bool)) return bool.Parse(text);
			if (t == typeof(int)) return int.Parse(text, inv);
			if (t == typeof(float)) return float.Parse(text, inv);
			throw new ArgumentException("cannot set a " + t.Name + " from " + raw);
		}

		static List<string> TopLevelSplit(string s, char sep)
		{
			var parts = new List<string>();
			int depth = 0, start = 0;
			bool quote = false;
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (c == '"' && (i == 0 || s[i - 1] != '\\')) quote = !quote;
				else if (!quote && c == '(') depth++;
				else if (!quote && c == ')') depth--;
				else if (!quote && depth == 0 && c == sep) { parts.Add(s.Substring(start, i - start)); start = i + 1; }
			}
			parts.Add(s.Substring(start));
			return parts;
		}

		// Path:Type.Method, Path:Type.Method(arg); several separated by commas.
		static void AddListeners(UnityEventBase ev, string raw, List<GameObject> pool)
		{
			foreach (string one in TopLevelSplit(raw, ','))
			{
				int colon = one.IndexOf(':'), paren = one.IndexOf('(');
				string head = paren < 0 ? one : one.Substring(0, paren);
				int dot = head.LastIndexOf('.');
				if (colon <= 0 || dot < colon) throw new ArgumentException("listener '" + one + "' is not Path:Type.Method(arg)");
				GameObject go = Resolve(one.Substring(0, colon), pool);
				string typeName = head.Substring(colon + 1, dot - colon - 1), method = head.Substring(dot + 1);
				Type type = FindType(typeName) ?? throw new ArgumentException("unknown type '" + typeName + "'");
				Object target = type == typeof(GameObject) ? go : go.GetComponent(type);
				if (target == null) throw new ArgumentException("'" + go.name + "' has no " + typeName);
				bool hasArg = paren >= 0;
				string arg = hasArg ? one.Substring(paren + 1, one.LastIndexOf(')') - paren - 1) : null;
				var candidates = type.GetMethods(BindingFlags.Instance | BindingFlags.Public).Where(m => m.Name == method).ToList();
				MethodInfo mi = hasArg && arg.Length > 0
					? candidates.FirstOrDefault(m => m.GetParameters().Length == 1)
					: candidates.FirstOrDefault(m => m.GetParameters().Length == 0) ?? candidates.FirstOrDefault(m => m.GetParameters().Length == 1);
				if (mi == null) throw new ArgumentException("no public method " + typeName + "." + method + (hasArg && arg.Length > 0 ? " with one argument" : ""));
				object value = hasArg && arg.Length > 0 ? Convert(arg, mi.GetParameters()[0].ParameterType, pool) : null;
				ev.AddPersistent(target, mi, value, hasArg && arg.Length > 0);
			}
		}
	}
}
