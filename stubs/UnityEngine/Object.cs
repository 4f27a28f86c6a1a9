// Part of the headless stand-in for Unity: UnityEngine.Object (identity, destroyed-equals-null, Instantiate/Destroy/Find) and the attributes.
using System;
using System.Linq;
using System.Threading;

namespace UnityEngine;

/// <summary>
/// Identity comes from a process-wide counter that clones also draw from, and equality treats a
/// destroyed object as null; Destroy, Instantiate and the Find calls pass through to Engine, with
/// FindObjectsOfType walking the scene's objects that are active in hierarchy.
/// </summary>
public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61 }

public class Object
{
	static int ids;
	internal int id = Interlocked.Increment(ref ids);
	internal bool destroyed;
	string _name = "";

	public virtual string name { get => _name; set => _name = value ?? ""; }
	public HideFlags hideFlags { get; set; }
	public int GetInstanceID() => id;
	public override string ToString() => name + " (" + GetType().FullName + ")";
	public override int GetHashCode() => id;
	public override bool Equals(object o) => (o == null || o is Object) && Eq(this, o as Object);

	// as in Unity: a destroyed object equals null
	static bool Eq(Object a, Object b) => a is null ? b is null || b.destroyed : b is null ? a.destroyed : ReferenceEquals(a, b);
	public static bool operator ==(Object a, Object b) => Eq(a, b);
	public static bool operator !=(Object a, Object b) => !Eq(a, b);
	public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;

	internal virtual Object CloneAsset()
	{
		var c = (Object)MemberwiseClone();
		c.id = Interlocked.Increment(ref ids);
		c.name = name + "(Clone)";
		return c;
	}

	public static void Destroy(Object obj) => Engine.Destroy(obj, 0f);
	public static void Destroy(Object obj, float t) => Engine.Destroy(obj, t);
	public static void DestroyImmediate(Object obj) => Engine.DestroyNow(obj);
	public static void DontDestroyOnLoad(Object target)
	{
		var t = (target as GameObject ?? (target as Component)?.go)?.tr;
		if (t?.par != null) Debug.LogWarning("DontDestroyOnLoad only works for root GameObjects or components on root GameObjects.");
		else if (t != null) t.go.ddol = true;
	}

	public static Object Instantiate(Object original) => Engine.Clone(original, null, true);
	public static Object Instantiate(Object original, Transform parent) => Engine.Clone(original, parent, false);
	public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace) => Engine.Clone(original, parent, instantiateInWorldSpace);
	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Clone(original, null, true, position, rotation);
	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent) => Engine.Clone(original, parent, true, position, rotation);
	public static T Instantiate<T>(T original) where T : Object => (T)Instantiate((Object)original);
	public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Instantiate((Object)original, parent);
	public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object => (T)Instantiate((Object)original, parent, worldPositionStays);
	public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Instantiate((Object)original, position, rotation);
	public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object => (T)Instantiate((Object)original, position, rotation, parent);

	// objects of the scene that are active in hierarchy, in hierarchy order
	public static Object[] FindObjectsOfType(Type type) => Engine.World().SelectMany<GameObject, Object>(g => type == typeof(GameObject) ? new Object[] { g } : g.comps.Where(type.IsInstanceOfType)).ToArray();
	public static Object FindObjectOfType(Type type) => FindObjectsOfType(type).FirstOrDefault();
	public static T[] FindObjectsOfType<T>() where T : Object => FindObjectsOfType(typeof(T)).Cast<T>().ToArray();
	public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
}

public class UnityException : Exception
{
	public UnityException() { }
	public UnityException(string message) : base(message) { }
}

[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
[AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
/// <summary>
/// These attributes derive from Attribute here, whereas in Unity they derive from
/// PropertyAttribute.
/// </summary>
public class HeaderAttribute : Attribute { public readonly string header; public HeaderAttribute(string header) => this.header = header; }
public class TooltipAttribute : Attribute { public readonly string tooltip; public TooltipAttribute(string tooltip) => this.tooltip = tooltip; }
/// <summary>
/// The height is dropped here, unlike Unity, whose SpaceAttribute keeps it in a height field.
/// </summary>
public class SpaceAttribute : Attribute { public SpaceAttribute() { } public SpaceAttribute(float height) { } }
public class RangeAttribute : Attribute { public readonly float min, max; public RangeAttribute(float min, float max) { this.min = min; this.max = max; } }
/// <summary>
/// Both line counts are dropped, unlike Unity, which keeps them as minLines and maxLines.
/// </summary>
public class TextAreaAttribute : Attribute { public TextAreaAttribute() { } public TextAreaAttribute(int minLines, int maxLines) { } }
// AddComponent adds the required components first, as Unity does
[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public sealed class RequireComponent : Attribute
{
	public Type m_Type0, m_Type1, m_Type2;
	public RequireComponent(Type requiredComponent) => m_Type0 = requiredComponent;
	public RequireComponent(Type requiredComponent, Type requiredComponent2) : this(requiredComponent) => m_Type1 = requiredComponent2;
	public RequireComponent(Type requiredComponent, Type requiredComponent2, Type requiredComponent3) : this(requiredComponent, requiredComponent2) => m_Type2 = requiredComponent3;
}
