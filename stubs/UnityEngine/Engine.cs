// Part of the headless stand-in for Unity: the engine core (roots, messages, frame loop, coroutines, Invoke, Destroy, Instantiate, placeholders, scene loading).
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine;

internal static class Engine
{
	internal static readonly List<GameObject> roots = new List<GameObject>();
	internal static readonly Assembly Own = typeof(Engine).Assembly;
	internal static int prefabMode;
	internal static long frame;
	internal static bool quit;
	internal static string pendingScene;
	internal static LoadSceneMode pendingMode;
	internal static AsyncOperation pendingOp;
	static readonly List<(Object o, float t)> doomed = new List<(Object, float)>();
	static readonly List<Coroutine> cos = new List<Coroutine>();
	static readonly List<Inv> invs = new List<Inv>();
	sealed class Inv { public MonoBehaviour m; public string n; public float t, rate; }

	// ---- hierarchy walks (pre-order: roots in creation order, children in sibling order)
	internal static List<GameObject> Tree(GameObject g, bool activeOnly, List<GameObject> into = null)
	{
		into = into ?? new List<GameObject>();
		if (activeOnly && !g.self) return into;
		into.Add(g);
		foreach (var k in g.tr.kids) Tree(k.go, activeOnly, into);
		return into;
	}
	internal static List<GameObject> World(bool activeOnly = true)
	{
		var l = new List<GameObject>();
		foreach (var r in roots.ToArray()) Tree(r, activeOnly, l);
		return l;
	}
	internal static string PathOf(GameObject g) => g.tr.par == null ? g.name : PathOf(g.tr.par.go) + "/" + g.name;

	// ---- messages
	static readonly Dictionary<(Type, string, int), MethodInfo> msgs = new Dictionary<(Type, string, int), MethodInfo>();
	static MethodInfo Msg(Type t, string name, int argc)
	{
		lock (msgs)
		{
			if (msgs.TryGetValue((t, name, argc), out var mi)) return mi;
			for (var k = t; mi == null && k != null && k != typeof(MonoBehaviour) && k != typeof(ScriptableObject) && k != typeof(object); k = k.BaseType)
				mi = k.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					  .FirstOrDefault(x => x.Name == name && !x.IsGenericMethodDefinition && x.GetParameters().Length == argc);
			return msgs[(t, name, argc)] = mi;
		}
	}
	internal static object Call(object target, string name, params object[] args)
	{
		var mi = Msg(target.GetType(), name, args.Length);
		if (mi == null) return null;
		try { return mi.Invoke(target, args); }
		catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
		catch (ArgumentException e) { Debug.LogException(e); }
		return null;
	}
	internal static void Sync(GameObject g)
	{
		foreach (var o in Tree(g, false))
			foreach (var c in o.comps.ToArray())
				if (c is MonoBehaviour m) m.Sync(o.Live);
	}
	internal static void Broadcast(string name, params object[] args)
	{
		foreach (var g in World()) foreach (var c in g.comps.ToArray()) if (c is MonoBehaviour m && m.en) Call(m, name, args);
	}

	// ---- the frame
	internal static readonly MainContext context = new MainContext();
	internal static void Frame()
	{
		context.Install();
		frame++;
		Time.Tick();
		context.Run();
		var mbs = new List<MonoBehaviour>();
		foreach (var g in World()) foreach (var c in g.comps) if (c is MonoBehaviour m) mbs.Add(m);
		foreach (var m in mbs)
			if (!m.started && m.awoken && !m.destroyed && m.isActiveAndEnabled)
			{
				m.started = true;
				if (Call(m, "Start") is IEnumerator e) m.StartCoroutine(e);
			}
		foreach (var m in mbs) if (m.started && !m.destroyed && m.isActiveAndEnabled) Call(m, "Update");
		RunInvokes();
		RunCoroutines(false);
		// Physics steps once per frame here, after Update, Invoke and the first coroutine pass.
		// Unity runs its physics in the fixed-timestep loop before Update, which may step several
		// times or not at all in one frame.
		Physics2D.Step();
		foreach (var m in mbs) if (m.started && !m.destroyed && m.isActiveAndEnabled) Call(m, "LateUpdate");
		RunCoroutines(true);
		RunDestroys();
		if (pendingScene != null) LoadScene();
		Input.EndFrame();
	}

	// ---- coroutines
	internal static Coroutine StartCoroutine(MonoBehaviour m, IEnumerator e, string method)
	{
		if (e == null) throw new NullReferenceException("routine is null");
		if (!m.go.Live) { Debug.LogError("Coroutine couldn't be started because the the game object '" + m.name + "' is inactive!"); return null; }
		var c = new Coroutine { owner = m, root = e, method = method };
		c.stack.Push(e);
		cos.Add(c);
		Advance(c);
		return c;
	}
	static void Advance(Coroutine c)
	{
		while (c.stack.Count > 0)
		{
			var top = c.stack.Peek();
			bool more;
			try { more = top.MoveNext(); }
			catch (Exception e) { Debug.LogException(e); c.done = true; return; }
			if (c.done) return;
			if (!more) { c.stack.Pop(); continue; }
			var cur = top.Current;
			if (cur is IEnumerator ie) { c.stack.Push(ie); continue; }
			c.wait = cur;
			c.frame = frame;
			if (cur is WaitForSeconds w) c.until = Time.time + w.seconds;
			return;
		}
		c.done = true;
	}
	static bool Ready(Coroutine c, bool eof)
	{
		switch (c.wait)
		{
			case WaitForEndOfFrame _: return eof;
			case WaitForSeconds _: return !eof && Time.time >= c.until - 1e-4f;
			case Coroutine o: return !eof && o.done;
			case AsyncOperation op: return !eof && op.isDone;
			// Null and any other yielded object with no case above resume on the next frame's pass
			// after Update. There is no point after the physics step for such a value to resume
			// at, as Unity has for WaitForFixedUpdate.
			default: return !eof && c.frame < frame;
		}
	}
	static void RunCoroutines(bool eof)
	{
		foreach (var c in cos.ToArray())
		{
			if (c.done) continue;
			if (!c.owner || !c.owner.go.Live) { c.done = true; continue; }
			if (Ready(c, eof)) Advance(c);
		}
		cos.RemoveAll(c => c.done);
	}
	internal static void StopCoroutines(MonoBehaviour m, Func<Coroutine, bool> which)
	{
		foreach (var c in cos) if (ReferenceEquals(c.owner, m) && (which == null || which(c))) c.done = true;
	}

	// ---- Invoke
	internal static void AddInvoke(MonoBehaviour m, string n, float t, float rate) => invs.Add(new Inv { m = m, n = n, t = Time.time + t, rate = rate });
	internal static void CancelInvoke(MonoBehaviour m, string n) => invs.RemoveAll(i => ReferenceEquals(i.m, m) && (n == null || i.n == n));
	static void RunInvokes()
	{
		foreach (var i in invs.ToArray())
		{
			if (!i.m) { invs.Remove(i); continue; }
			if (Time.time < i.t - 1e-4f) continue;
			if (i.rate > 0f) i.t += i.rate; else invs.Remove(i);
			Call(i.m, i.n);
		}
	}

	// ---- Destroy
	internal static void Destroy(Object o, float t) { if (!(o is null) && !o.destroyed) doomed.Add((o, Time.time + t)); }
	static void RunDestroys()
	{
		for (int round = 0; round < 8; round++)
		{
			var due = doomed.Where(d => d.t <= Time.time + 1e-4f).ToList();
			if (due.Count == 0) return;
			doomed.RemoveAll(d => d.t <= Time.time + 1e-4f);
			foreach (var d in due) DestroyNow(d.o);
		}
	}
	internal static void DestroyNow(Object o)
	{
		if (o is null || o.destroyed) return;
		if (o is GameObject g)
		{
			var all = Tree(g, false);
			foreach (var x in all) foreach (var c in x.comps.ToArray()) if (c is MonoBehaviour m && m.onEn) { m.onEn = false; Call(m, "OnDisable"); }
			foreach (var x in all) foreach (var c in x.comps.ToArray()) if (c is MonoBehaviour m && m.awoken && !m.dying) { m.dying = true; Call(m, "OnDestroy"); }
			if (g.tr.par != null) g.tr.par.kids.Remove(g.tr); else roots.Remove(g);
			foreach (var x in all) { x.destroyed = true; foreach (var c in x.comps) c.destroyed = true; }
		}
		else if (o is Transform) Debug.LogError("Destroying the transform component is not allowed.");
		else if (o is Component c)
		{
			if (c is MonoBehaviour m)
			{
				if (m.onEn) { m.onEn = false; Call(m, "OnDisable"); }
				if (m.awoken && !m.dying) { m.dying = true; Call(m, "OnDestroy"); }
			}
			c.go?.comps.Remove(c);
			c.destroyed = true;
		}
		else o.destroyed = true;
	}

	// ---- Instantiate: deep copy of a hierarchy, references inside it remapped
	internal static Object Clone(Object orig, Transform parent, bool worldStays, Vector3? pos = null, Quaternion? rot = null)
	{
		if (!orig) throw new ArgumentException("The Object you want to instantiate is null.");
		var src = orig as GameObject ?? (orig as Component)?.go;
		if (src == null) return orig.CloneAsset();
		var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
		GameObject root;
		prefabMode++;
		try
		{
			root = CloneGo(src, null, map);
			foreach (var kv in map.ToArray())
				if (kv.Key is Component c && !(c is Transform))
				{
					CopyFields(c, kv.Value, map);
					if (c is Behaviour b) ((Behaviour)kv.Value).en = b.en;
				}
			root.name = src.name + "(Clone)";
			foreach (var g in Tree(root, false)) if (g.ph) foreach (var c in g.comps.ToArray()) if (c is MonoBehaviour m) Fill(m);
		}
		finally { prefabMode--; }
		Vector3 wp = src.tr.position, ws = src.tr.lossyScale;
		var wr = src.tr.rotation;
		root.prefab = false;
		if (parent != null) { root.tr.par = parent; parent.kids.Add(root.tr); }
		else roots.Add(root);
		if (worldStays) { root.tr.position = wp; root.tr.rotation = wr; root.tr.ls = parent == null ? ws : Vector3.Div(ws, parent.lossyScale); }
		if (pos != null) root.tr.position = pos.Value;
		if (rot != null) root.tr.rotation = rot.Value;
		Sync(root);
		return orig is GameObject ? root : map[orig];
	}
	static GameObject CloneGo(GameObject s, Transform parent, Dictionary<Object, Object> map)
	{
		var g = new GameObject(s.name) { self = s.self, layer = s.layer, tag = s.tag, ph = s.ph, depth = s.depth };
		if (s.tr is RectTransform) g.EnsureRect();
		g.tr.CopyLocal(s.tr);
		if (parent != null) { g.prefab = false; g.tr.par = parent; parent.kids.Add(g.tr); }
		map[s] = g;
		map[s.tr] = g.tr;
		foreach (var c in s.comps)
			if (!(c is Transform) && !c.destroyed)
			{
				var n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.go = g;
				g.comps.Add(n);
				map[c] = n;
			}
		foreach (var k in s.tr.kids) CloneGo(k.go, g.tr, map);
		return g;
	}
	static void CopyFields(object s, object d, Dictionary<Object, Object> map)
	{
		foreach (var f in CopiedFields(s.GetType())) f.SetValue(d, CopyValue(f.GetValue(s), map));
	}
	static object CopyValue(object v, Dictionary<Object, Object> map)
	{
		switch (v)
		{
			case Object o: return map.TryGetValue(o, out var n) ? n : o;
			case UnityEventBase e: return e.Copy();
			case Array a:
				var b = (Array)a.Clone();
				if (!a.GetType().GetElementType().IsValueType) for (int i = 0; i < a.Length; i++) b.SetValue(CopyValue(a.GetValue(i), map), i);
				return b;
			case IList l when ElementOf(v.GetType()) != null:
				var nl = (IList)Activator.CreateInstance(v.GetType());
				foreach (var x in l) nl.Add(CopyValue(x, map));
				return nl;
			// Plain objects are returned as they are, including instances of [Serializable]
			// classes and such instances inside copied lists, so the clone shares them with the
			// original. Unity's Instantiate gives the clone its own copies of serialized class
			// instances.
			default: return v;
		}
	}
	internal static Type ElementOf(Type t) => t.IsArray ? t.GetElementType() : t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) ? t.GetGenericArguments()[0] : null;

	// fields Unity would serialize: public or [SerializeField], not static/readonly/[NonSerialized], of a serializable type;
	// the stand-in's own components keep their state in private fields, which are all copied
	static readonly ConcurrentDictionary<Type, FieldInfo[]> copied = new ConcurrentDictionary<Type, FieldInfo[]>(), serialized = new ConcurrentDictionary<Type, FieldInfo[]>();
	static IEnumerable<FieldInfo> Declared(Type t)
	{
		for (var k = t; k != null && k != typeof(MonoBehaviour) && k != typeof(Behaviour) && k != typeof(Component); k = k.BaseType)
			foreach (var f in k.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) yield return f;
	}
	static bool IsSerialized(FieldInfo f) => !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false) && (f.IsPublic || f.IsDefined(typeof(SerializeField), false));
	static bool SerializableType(Type t) =>
		t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || typeof(UnityEventBase).IsAssignableFrom(t)
		|| (ElementOf(t) is Type e ? SerializableType(e) : !t.IsGenericType && (t.IsDefined(typeof(SerializableAttribute), false) || t.Assembly == Own && t.IsValueType));
	static FieldInfo[] CopiedFields(Type t) => copied.GetOrAdd(t, x => Declared(x).Where(f => f.DeclaringType.Assembly == Own || IsSerialized(f) && SerializableType(f.FieldType)).ToArray());
	static FieldInfo[] SerializedFields(Type t) => serialized.GetOrAdd(t, x => Declared(x).Where(f => f.DeclaringType.Assembly != Own && IsSerialized(f)).ToArray());

	// ---- placeholders
	internal static GameObject NewPh(string name, Transform parent, int depth)
	{
		GameObject g;
		prefabMode++;
		try { g = new GameObject(name); } finally { prefabMode--; }
		g.ph = true;
		g.depth = depth;
		g.EnsureRect();
		if (parent != null) { g.prefab = false; g.tr.par = parent; parent.kids.Add(g.tr); }
		return g;
	}
	/// <summary>
	/// Unity leaves a serialized reference that nothing assigned as null. Here the placeholder
	/// object must be less than four levels deep, and then each such field of a game script, and
	/// each empty or null list or array of references, is given new placeholder objects, components
	/// or assets where one can be made. Link then wires it up.
	/// </summary>
	internal static void Fill(MonoBehaviour m)
	{
		var g = m.go;
		if (!g.ph || g.depth >= 4 || m.GetType().Assembly == Own) return;
		int Count(string f) => links.TryGetValue(m.GetType().Name, out var l) && l.FirstOrDefault(x => x.at == f + ".Length").to is string n ? int.Parse(n) : 4;
		foreach (var f in SerializedFields(m.GetType()))
		{
			var ft = f.FieldType;
			var v = f.GetValue(m);
			if (typeof(Object).IsAssignableFrom(ft))
			{
				if (v is Object o && o) continue;
				var n = Blank(ft, f.Name, g);
				if (n != null) f.SetValue(m, n);
			}
			else if (ElementOf(ft) is Type et && typeof(Object).IsAssignableFrom(et) && !(v is ICollection col && col.Count > 0))
			{
				var items = Enumerable.Range(0, Count(f.Name)).Select(i => Blank(et, f.Name + "[" + i + "]", g)).ToArray();
				if (items.Any(x => x == null)) continue;
				IList l = ft.IsArray ? Array.CreateInstance(et, items.Length) : (IList)Activator.CreateInstance(ft);
				for (int i = 0; i < items.Length; i++) { if (ft.IsArray) l[i] = items[i]; else l.Add(items[i]); }
				f.SetValue(m, l);
			}
		}
		Link(m);
	}
	static object Blank(Type t, string name, GameObject owner)
	{
		// a GameObject field named after a game script (panelEmoticons: Panel_Emoticons) carries that script
		if (t == typeof(GameObject))
		{
			var g = NewPh(name, owner.tr, owner.depth + 1);
			var script = Regex.Match(name, "^(panel|popup)([A-Z].*)");
			if (script.Success && FindType(char.ToUpper(name[0]) + script.Groups[1].Value.Substring(1) + "_" + script.Groups[2].Value) is Type s) g.Add(s, true);
			return g;
		}
		if (!typeof(Component).IsAssignableFrom(t)) return Asset(t, name);
		// a game script of a type that an enclosing object carries is that one (the scene a panel belongs to)
		if (t.Assembly != Own) for (var a = owner.tr; a != null; a = a.par) if (a.go.Find(t) is Component own) return own;
		var ct = Concrete(t);
		if (ct == null) return null;
		var c = NewPh(name, owner.tr, owner.depth + 1);
		return ct == typeof(Transform) || ct == typeof(RectTransform) ? c.tr : c.AddComponent(ct);
	}
	internal static Object Asset(Type t, string name)
	{
		t = Concrete(t);
		if (t == null) return null;
		Object a;
		try
		{
			a = t == typeof(Sprite) ? Sprite.Of(new Texture2D { name = name }) : typeof(ScriptableObject).IsAssignableFrom(t) ? ScriptableObject.CreateInstance(t)
			  : typeof(Component).IsAssignableFrom(t) || t == typeof(GameObject) ? null : Activator.CreateInstance(t, true) as Object;
		}
		catch (MissingMethodException) { a = null; }
		if (a != null) a.name = name;
		return a;
	}
	internal static Type Concrete(Type t)
	{
		if (t == typeof(Graphic) || t == typeof(MaskableGraphic)) return typeof(Image);
		if (t == typeof(Selectable)) return typeof(Button);
		if (t == typeof(Renderer)) return typeof(SpriteRenderer);
		if (t == typeof(Collider2D)) return typeof(BoxCollider2D);
		if (t == typeof(LayoutGroup) || t == typeof(HorizontalOrVerticalLayoutGroup)) return typeof(VerticalLayoutGroup);
		if (t == typeof(Texture)) return typeof(Texture2D);
		if (t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour)) return null;
		return t.IsAbstract || t.IsInterface || t.ContainsGenericParameters ? null : t;
	}
	internal static GameObject Prefab(string name, Type t)
	{
		var g = NewPh(name, null, 0);
		if (t != null) g.Add(t, false);
		return g;
	}
	static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
	internal static Type FindType(string name, Type baseType = null)
	{
		baseType = baseType ?? typeof(MonoBehaviour);
		lock (types)
		{
			if (types.TryGetValue(baseType.Name + "/" + name, out var t)) return t;
			foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
			{
				if (a == Own || a.IsDynamic) continue;
				Type[] ts;
				try { ts = a.GetTypes(); } catch (ReflectionTypeLoadException e) { ts = e.Types.Where(x => x != null).ToArray(); }
				t = ts.FirstOrDefault(x => x.Name == name && baseType.IsAssignableFrom(x) && !x.IsAbstract && !x.ContainsGenericParameters);
				if (t != null) return types[baseType.Name + "/" + name] = t;
			}
			return null;
		}
	}

	// ---- links that a scene or prefab file holds and no code makes: script -> (field.member, the script's fields it lists or the script's method
	// it calls; .transform: the listed fields' objects are its children; .rect: its screen rectangle x y w h; .Length: the array's length, else 4)
	static readonly (string, string) centerLabel = ("panelCenterLabel.transform", "txtCenterLabel");
	static readonly Dictionary<string, (string at, string to)[]> links = new Dictionary<string, (string, string)[]>
	{
		["Scene_Clan"] = new[] { ("tab.pages", "tabMain tabMembers tabChats"), ("tab.onChanged", "Refresh"), ("togglePush.onValueChanged", "OnTogglePush"), centerLabel,
			("panelJoined.transform", "txtName txtLevel txtDesc imgEXPSlider txtEXP txtStats imgProfile txtNotice imgLogo btSettings btInvite btTabMembers"
				+ " togglePush tab tabMain tabMembers tabChats badgeNewChat") },
		["Scene_Lobby"] = new[] { centerLabel }, ["Scene_Shop"] = new[] { centerLabel }, ["Scene_Achievement"] = new[] { centerLabel },
		["Scene_Game"] = new[] { centerLabel, ("dpadController.rect", "0 0 240 240") },
		["ShopItem_Cell"] = new[] { ("panelEXP.transform", "txtEXP") },
		["Popup_Promotion"] = new[] { ("btCells.Length", "3") },
	};
	static object FieldOf(object o, string name) => o.GetType().GetField(name).GetValue(o);
	static Transform Tr(object o) => o is GameObject g ? g.tr : ((Component)o).transform;
	static void Link(MonoBehaviour scene)
	{
		if (!links.TryGetValue(scene.GetType().Name, out var list)) return;
		foreach (var (at, to) in list)
		{
			var owner = FieldOf(scene, at.Split('.')[0]);
			var r = to.Split(' ');
			switch (at.Split('.')[1])
			{
				case "Length": continue;
				case "transform": foreach (var n in r) Tr(FieldOf(scene, n)).SetParent(Tr(owner), false); continue;
				case "rect":
					var rt = (RectTransform)Tr(owner);
					rt.sizeDelta = new Vector2(int.Parse(r[2]), int.Parse(r[3]));
					rt.position = new Vector3(int.Parse(r[0]) + rt.sizeDelta.x / 2, int.Parse(r[1]) + rt.sizeDelta.y / 2);
					continue;
			}
			var f = owner.GetType().GetField(at.Split('.')[1]);
			switch (f.GetValue(owner))
			{
				case UnityEvent e: e.AddListener(() => Call(scene, to)); break;
				case UnityEvent<bool> e: e.AddListener(x => Call(scene, to)); break;
				default: f.SetValue(owner, to.Split(' ').Select(n => ((Component)FieldOf(scene, n)).gameObject).ToArray()); break;
			}
		}
	}

	// ---- scenes: a scene is a root object named after it, carrying the MonoBehaviour class of that name
	static void LoadScene()
	{
		string name = pendingScene;
		var mode = pendingMode;
		var op = pendingOp;
		pendingScene = null;
		pendingOp = null;
		if (mode == LoadSceneMode.Single) foreach (var r in roots.ToArray()) if (!r.ddol) DestroyNow(r);
		var t = FindType(name);
		GameObject g;
		prefabMode++;
		try
		{
			g = NewPh(name, null, 0);
			var rt = (RectTransform)g.tr;
			rt.sizeDelta = new Vector2(Screen.width, Screen.height);
			rt.lp = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
			if (t != null) g.AddComponent(t); else Debug.LogWarning("LoadScene: no MonoBehaviour class named " + name);
		}
		finally { prefabMode--; }
		g.prefab = false;
		roots.Add(g);
		SceneManager.active = new Scene(name);
		Sync(g);
		if (op != null) op.done = true;
		SceneManager.Loaded(mode);
		// OnLevelWasLoaded always receives 0 here, where Unity passes the loaded scene's build
		// index.
		Broadcast("OnLevelWasLoaded", 0);
	}
}

// continuations posted by async code run on the frame loop, as with Unity's synchronization context
internal sealed class MainContext : SynchronizationContext
{
	readonly ConcurrentQueue<(SendOrPostCallback d, object s)> q = new ConcurrentQueue<(SendOrPostCallback, object)>();
	Thread main;
	internal void Install()
	{
		if (Current == this) return;
		main = Thread.CurrentThread;
		SetSynchronizationContext(this);
	}
	public override void Post(SendOrPostCallback d, object state) => q.Enqueue((d, state));
	public override void Send(SendOrPostCallback d, object state)
	{
		if (Thread.CurrentThread == main) { d(state); return; }
		using (var ev = new ManualResetEventSlim())
		{
			q.Enqueue((x => { try { d(x); } finally { ev.Set(); } }, state));
			ev.Wait();
		}
	}
	public override SynchronizationContext CreateCopy() => this;
	internal void Run()
	{
		for (int n = q.Count; n > 0 && q.TryDequeue(out var w); n--)
			try { w.d(w.s); } catch (Exception e) { Debug.LogException(e); }
	}
}
