// Part of the headless stand-in for Unity: Transform and RectTransform (hierarchy, local/world placement, UI rectangles as plain data).
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class Transform : Component, IEnumerable
{
	internal Transform par;
	internal readonly List<Transform> kids = new List<Transform>();
	internal Vector3 lp, ls = Vector3.one;
	internal Quaternion lr = Quaternion.identity;

	internal virtual void CopyLocal(Transform s) { lp = s.lp; lr = s.lr; ls = s.ls; }

	public Transform parent { get => par; set => SetParent(value, true); }
	public Transform root => par == null ? this : par.root;
	public int childCount => kids.Count;
	public Transform GetChild(int index) => index >= 0 && index < kids.Count ? kids[index] : throw new UnityException("Transform child out of bounds");
	public IEnumerator GetEnumerator() => kids.ToArray().GetEnumerator();
	public bool IsChildOf(Transform p) => ReferenceEquals(this, p) || par != null && par.IsChildOf(p);

	// a placeholder lacking the child (or a step of the path) makes a blank placeholder child
	public Transform Find(string n)
	{
		var cur = this;
		foreach (var part in n.Split('/').Where(x => x.Length > 0))
			if ((cur = cur.kids.FirstOrDefault(k => k.go.name == part) ?? (cur.go.ph ? Engine.NewPh(part, cur, cur.go.depth + 1).tr : null)) == null) return null;
		return cur;
	}

	public void SetParent(Transform p) => SetParent(p, true);
	public void SetParent(Transform p, bool worldPositionStays)
	{
		if (ReferenceEquals(p, par)) return;
		if (p != null && p.IsChildOf(this)) { Debug.LogError("Cannot make a Transform a child of itself or of one of its children"); return; }
		bool wasLive = go.IsLive, wasAct = go.Live;
		Vector3 wp = position, ws = lossyScale;
		var wr = rotation;
		if (par != null) par.kids.Remove(this); else Engine.roots.Remove(go);
		par = p;
		if (p != null) p.kids.Add(this);
		else { go.prefab = !wasLive; if (wasLive) Engine.roots.Add(go); }
		if (worldPositionStays) { position = wp; rotation = wr; ls = par == null ? ws : Vector3.Div(ws, par.lossyScale); }
		if (wasAct != go.Live) Engine.Sync(go);
	}

	IList Siblings => par != null ? par.kids : go.IsLive ? Engine.roots : null;
	object Me => par != null ? this : go;
	public int GetSiblingIndex() => Siblings?.IndexOf(Me) ?? 0;
	public void SetSiblingIndex(int index)
	{
		var s = Siblings;
		if (s == null) return;
		s.Remove(Me);
		s.Insert(Mathf.Clamp(index, 0, s.Count), Me);
	}
	public void SetAsFirstSibling() => SetSiblingIndex(0);
	public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);

	public Vector3 localPosition { get => lp; set => lp = value; }
	public Vector3 localScale { get => ls; set => ls = value; }
	public Quaternion localRotation { get => lr; set => lr = value; }
	public Vector3 localEulerAngles { get => lr.eulerAngles; set => lr = Quaternion.Euler(value); }
	public Vector3 lossyScale => par == null ? ls : Vector3.Scale(par.lossyScale, ls);
	public Quaternion rotation { get => par == null ? lr : par.rotation * lr; set => lr = par == null ? value : Quaternion.Inverse(par.rotation) * value; }
	public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
	public Vector3 position { get => par == null ? lp : par.TransformPoint(lp); set => lp = par == null ? value : par.InverseTransformPoint(value); }
	public Vector3 TransformPoint(Vector3 p) => position + rotation * Vector3.Scale(lossyScale, p);
	public Vector3 InverseTransformPoint(Vector3 p) => Vector3.Div(Quaternion.Inverse(rotation) * (p - position), lossyScale);
	public void Translate(Vector3 v) => position += rotation * v;
}

// the UI's world coordinates are screen pixels
public sealed class RectTransform : Transform
{
	public enum Axis { Horizontal, Vertical }
	public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
	public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);
	public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
	public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);

	internal override void CopyLocal(Transform s)
	{
		base.CopyLocal(s);
		if (s is RectTransform r) { anchorMin = r.anchorMin; anchorMax = r.anchorMax; pivot = r.pivot; sizeDelta = r.sizeDelta; }
	}
	Vector2 ParentSize => par is RectTransform p ? p.rect.size : Vector2.zero;
	Vector2 AnchorRef => par is RectTransform p ? p.rect.min + Vector2.Scale(p.rect.size, anchorMin + Vector2.Scale(anchorMax - anchorMin, pivot)) : Vector2.zero;
	public Vector2 anchoredPosition { get => (Vector2)lp - AnchorRef; set { var v = value + AnchorRef; lp = new Vector3(v.x, v.y, lp.z); } }
	public Rect rect { get { var size = sizeDelta + Vector2.Scale(ParentSize, anchorMax - anchorMin); return new Rect(-Vector2.Scale(pivot, size), size); } }
	public void SetSizeWithCurrentAnchors(Axis axis, float size)
	{
		int i = (int)axis;
		var v = sizeDelta;
		v[i] = size - ParentSize[i] * (anchorMax[i] - anchorMin[i]);
		sizeDelta = v;
	}
	/// <summary>
	/// A null or short array throws an index error here, while Unity logs an error and returns
	/// without filling the array.
	/// </summary>
	public void GetWorldCorners(Vector3[] c)
	{
		var r = rect;
		c[0] = TransformPoint(new Vector3(r.xMin, r.yMin)); c[1] = TransformPoint(new Vector3(r.xMin, r.yMax));
		c[2] = TransformPoint(new Vector3(r.xMax, r.yMax)); c[3] = TransformPoint(new Vector3(r.xMax, r.yMin));
	}
	internal Rect ScreenRect()
	{
		var c = new Vector3[4];
		GetWorldCorners(c);
		float x0 = c.Min(v => v.x), y0 = c.Min(v => v.y);
		return new Rect(x0, y0, c.Max(v => v.x) - x0, c.Max(v => v.y) - y0);
	}
}
