// Part of the headless stand-in for Unity: GameObject (activity, components, placeholder leniency), Component and Behaviour.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

/// <summary>
/// Each object owns a list of components, with its Transform added first, and lookups read that
/// list while skipping destroyed entries. Activity changes reach Engine.Sync, and new
/// MonoBehaviours are synced, only while the object is live: active in its hierarchy, not
/// destroyed, and not under a prefab root.
/// </summary>
public sealed class GameObject : Object
{
	internal Transform tr;
	internal readonly List<Component> comps = new List<Component>();
	internal bool self = true, prefab, ph, ddol;   // ph: a placeholder (lenient) object; prefab: a root outside the scene
	internal int depth;                              // placeholder nesting depth

	public GameObject() : this("New Game Object") { }
	public GameObject(string name)
	{
		this.name = name;
		prefab = Engine.prefabMode > 0;
		tr = new Transform { go = this };
		comps.Add(tr);
		if (!prefab) Engine.roots.Add(this);
	}
	public GameObject(string name, params Type[] components) : this(name) { foreach (var t in components) AddComponent(t); }

	public Transform transform => tr;
	public GameObject gameObject => this;
	public int layer { get; set; }
	public string tag { get; set; } = "Untagged";
	public bool CompareTag(string t) => tag == t;
	public bool activeSelf => self;
	public bool activeInHierarchy => self && (tr.par == null || tr.par.go.activeInHierarchy);
	internal bool IsLive { get { var t = tr; while (t.par != null) t = t.par; return !destroyed && !t.go.prefab; } }
	internal bool Live => activeInHierarchy && IsLive;

	public void SetActive(bool value)
	{
		if (self == value) return;
		bool was = Live;
		self = value;
		if (was != Live) Engine.Sync(this);
	}

	// UI components need a RectTransform: it replaces the Transform in place
	internal void EnsureRect()
	{
		if (tr is RectTransform) return;
		var r = new RectTransform { go = this, par = tr.par };
		r.CopyLocal(tr);
		r.kids.AddRange(tr.kids);
		foreach (var k in r.kids) k.par = r;
		if (r.par != null) r.par.kids[r.par.kids.IndexOf(tr)] = r;
		comps[comps.IndexOf(tr)] = r;
		tr.destroyed = true;
		tr = r;
	}

	public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
	public Component AddComponent(Type t) => Add(t, true);
	// fill: a game script added to a placeholder gets its serialized fields filled (before its Awake)
	internal Component Add(Type t, bool fill)
	{
		if (t == typeof(Transform)) return tr;
		if (t == typeof(RectTransform)) { EnsureRect(); return tr; }
		foreach (RequireComponent r in t.GetCustomAttributes(typeof(RequireComponent), true))
			foreach (var rt in new[] { r.m_Type0, r.m_Type1, r.m_Type2 })
				if (rt != null && Find(rt) == null && Engine.Concrete(rt) is Type ct) Add(ct, fill);
		if (t.Namespace == "UnityEngine.UI" || t == typeof(Canvas)) EnsureRect();
		var c = (Component)Activator.CreateInstance(t, true);
		c.go = this;
		comps.Add(c);
		if (c is MonoBehaviour m)
		{
			if (fill && ph) Engine.Fill(m);
			if (Live) m.Sync(true);
		}
		return c;
	}

	internal Component Find(Type t) => comps.FirstOrDefault(c => !c.destroyed && t.IsInstanceOfType(c));
	internal T Find<T>() where T : class => Find(typeof(T)) as T;
	// a placeholder asked for a component it lacks answers with a new one
	Component Lenient(Type t) => ph && !destroyed && Engine.Concrete(t) is Type ct && typeof(Component).IsAssignableFrom(ct) ? AddComponent(ct) : null;

	/// <summary>
	/// On a placeholder, asking for a missing component adds one and returns it, where Unity's
	/// GetComponent returns null. An ordinary object also gets null here.
	/// </summary>
	public Component GetComponent(Type type) => Find(type) ?? Lenient(type);
	public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
	public T[] GetComponents<T>() => comps.Where(c => !c.destroyed).OfType<T>().ToArray();
	List<GameObject> Below(bool inactive) => inactive ? Engine.Tree(this, false) : activeInHierarchy ? Engine.Tree(this, true) : new List<GameObject>();
	public Component GetComponentInChildren(Type type, bool includeInactive = false) => Below(includeInactive).Select(g => g.Find(type)).FirstOrDefault(c => c != null) ?? Lenient(type);
	public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);
	public T GetComponentInChildren<T>(bool includeInactive) => (T)(object)GetComponentInChildren(typeof(T), includeInactive);
	public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
	public T[] GetComponentsInChildren<T>(bool includeInactive) => Below(includeInactive).SelectMany(g => g.GetComponents<T>()).ToArray();
	public T GetComponentInParent<T>()
	{
		for (var t = tr; t != null; t = t.par) if (t.go.Find(typeof(T)) is Component c) return (T)(object)c;
		return default;
	}
	public void SendMessage(string methodName, object value = null)
	{
		foreach (var c in comps.ToArray()) if (c is MonoBehaviour m) { if (value == null) Engine.Call(m, methodName); else Engine.Call(m, methodName, value); }
	}

	public static GameObject Find(string name)
	{
		var path = name.TrimStart('/');
		return Engine.World().FirstOrDefault(g => !name.Contains('/') ? g.name == name : Engine.PathOf(g) is string p && (p == path || !name.StartsWith("/") && p.EndsWith("/" + path)));
	}
	/// <summary>
	/// A tag that was never defined just finds nothing in this stub, where Unity throws for a tag
	/// missing from the project's tag list.
	/// </summary>
	public static GameObject FindWithTag(string tag) => Engine.World().FirstOrDefault(g => g.tag == tag);
}

public class Component : Object
{
	internal GameObject go;
	public GameObject gameObject => go;
	public Transform transform => go?.tr;
	public override string name { get => go != null ? go.name : base.name; set { if (go != null) go.name = value; else base.name = value; } }
	public string tag { get => go.tag; set => go.tag = value; }
	public bool CompareTag(string tag) => go.tag == tag;
	public Component GetComponent(Type type) => go.GetComponent(type);
	public T GetComponent<T>() => go.GetComponent<T>();
	public T[] GetComponents<T>() => go.GetComponents<T>();
	public T GetComponentInChildren<T>() => go.GetComponentInChildren<T>();
	public T GetComponentInChildren<T>(bool includeInactive) => go.GetComponentInChildren<T>(includeInactive);
	public T[] GetComponentsInChildren<T>() => go.GetComponentsInChildren<T>();
	public T[] GetComponentsInChildren<T>(bool includeInactive) => go.GetComponentsInChildren<T>(includeInactive);
	public T GetComponentInParent<T>() => go.GetComponentInParent<T>();
	public void SendMessage(string methodName, object value = null) => go.SendMessage(methodName, value);
}

public class Behaviour : Component
{
	internal bool en = true;
	public bool enabled { get => en; set { if (en == value) return; en = value; (this as MonoBehaviour)?.EnabledChanged(); } }
	public bool isActiveAndEnabled => en && go != null && go.activeInHierarchy;
}
