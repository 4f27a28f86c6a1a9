// Part of the headless stand-in for Unity: renderers, camera, canvas, text measuring and the drawing calls, as plain data (nothing is drawn).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace UnityEngine;

/// <summary>
/// Renderers, cameras and UI types only hold their settings; a plain Renderer's bounds are a
/// zero-size box at its position rather than the drawn extent Unity computes, and the only pixel
/// work is Graphics.Fill writing blended colours into the active RenderTexture for DrawMeshNow and
/// DrawTexture.
/// </summary>
public class Renderer : Component
{
	Material mat, shared;
	public bool enabled { get; set; } = true;
	public Material sharedMaterial { get => shared; set { shared = value; mat = null; } }
	public Material material { get => mat ??= shared != null ? new Material(shared) { name = shared.name + " (Instance)" } : new Material(); set { shared = value; mat = null; } }
	public string sortingLayerName { get; set; } = "Default";
	public int sortingOrder { get; set; }
	public bool castShadows { get; set; } = true;
	public bool receiveShadows { get; set; } = true;
	public bool useLightProbes { get; set; } = true;
	public virtual Bounds bounds => new Bounds(transform.position, Vector3.zero);
}

public sealed class SpriteRenderer : Renderer
{
	public Sprite sprite { get; set; }
	public Color color { get; set; } = Color.white;
	public bool flipX { get; set; }
	public bool flipY { get; set; }
	public override Bounds bounds
	{
		get
		{
			if (sprite == null) return base.bounds;
			var b = sprite.bounds;
			var s = transform.lossyScale;
			return new Bounds(transform.TransformPoint(b.center), new Vector3(Math.Abs(b.size.x * s.x), Math.Abs(b.size.y * s.y), 0f));
		}
	}
}

public sealed class MeshRenderer : Renderer { }
public sealed class MeshFilter : Component
{
	public Mesh sharedMesh { get; set; }
	public Mesh mesh { get => sharedMesh ??= new Mesh(); set => sharedMesh = value; }
}

// an orthographic camera maps the screen onto the world around its position; the scene's main camera is made when first asked for
public sealed class Camera : Behaviour
{
	/// <summary>
	/// Where no enabled MainCamera exists this creates one, unlike Unity, which returns null.
	/// </summary>
	public static Camera main => Object.FindObjectsOfType<Camera>().FirstOrDefault(x => x.en && x.CompareTag("MainCamera")) ?? new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
	/// <summary>
	/// Defaults to orthographic, whereas a new Unity camera is perspective; the screen mapping
	/// below uses the orthographic formula either way.
	/// </summary>
	public bool orthographic { get; set; } = true;
	public float orthographicSize { get; set; } = 5f;
	public Color backgroundColor { get; set; }
	float Unit => Screen.height / 2f / orthographicSize;
	public Vector3 ScreenToWorldPoint(Vector3 p) { var c = transform.position; return new Vector3(c.x + (p.x - Screen.width / 2f) / Unit, c.y + (p.y - Screen.height / 2f) / Unit, c.z + p.z); }
	public Vector3 WorldToScreenPoint(Vector3 w) { var c = transform.position; return new Vector3((w.x - c.x) * Unit + Screen.width / 2f, (w.y - c.y) * Unit + Screen.height / 2f, w.z - c.z); }
}

public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }
public sealed class Canvas : Behaviour
{
	public RenderMode renderMode { get; set; }
	public bool overrideSorting { get; set; }
	public int sortingOrder { get; set; }
	public string sortingLayerName { get; set; } = "Default";
	public float scaleFactor { get; set; } = 1f;
}
public sealed class CanvasGroup : Behaviour
{
	float a = 1f;
	public float alpha { get => a; set => a = Mathf.Clamp01(value); }
	public bool interactable { get; set; } = true;
	public bool blocksRaycasts { get; set; } = true;
	public bool ignoreParentGroups { get; set; }
}

// the UI's world coordinates are screen pixels, so the camera argument does not matter
public static class RectTransformUtility
{
	public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam) => rect.ScreenRect().Contains(screenPoint);
	public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
	{
		localPoint = rect.InverseTransformPoint(screenPoint);
		// Always reports success, whereas Unity returns false when the point cannot be mapped onto
		// the rectangle's plane.
		return true;
	}
	public static Bounds CalculateRelativeRectTransformBounds(Transform trans)
	{
		var c = new Vector3[4];
		Bounds? b = null;
		foreach (var r in trans.GetComponentsInChildren<RectTransform>())
		{
			r.GetWorldCorners(c);
			foreach (var w in c) { var l = trans.InverseTransformPoint(w); var x = b ?? new Bounds(l, Vector3.zero); x.Encapsulate(l); b = x; }
		}
		return b ?? new Bounds(Vector3.zero, Vector3.zero);
	}
}

public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
public enum HorizontalWrapMode { Wrap, Overflow }
public enum VerticalWrapMode { Truncate, Overflow }

public struct TextGenerationSettings
{
	public Font font;
	public int fontSize;
	public float lineSpacing, scaleFactor;
	public bool richText;
	public TextAnchor textAnchor;
	public HorizontalWrapMode horizontalOverflow;
	public VerticalWrapMode verticalOverflow;
	public Vector2 generationExtents;
}

// a measure, not a renderer: narrow glyphs are half an em wide, wide ones (CJK, Hangul) one em; lines are 1.15 em apart
public sealed class TextGenerator
{
	static readonly Regex tags = new Regex("</?(b|i|size|color|material|quad)(=[^>]*)?>");
	static List<float> Lines(string s, TextGenerationSettings t, bool wrap)
	{
		s = t.richText ? tags.Replace(s ?? "", "") : s ?? "";
		int size = t.fontSize > 0 ? t.fontSize : 14;
		float limit = wrap && t.horizontalOverflow == HorizontalWrapMode.Wrap && t.generationExtents.x > 0 ? t.generationExtents.x / Math.Max(t.scaleFactor, 1e-3f) : float.MaxValue;
		var lines = new List<float>();
		foreach (var line in s.Replace("\r", "").Split('\n'))
		{
			float w = 0;
			foreach (var c in line)
			{
				float cw = (c < 0x1100 ? 0.5f : 1f) * size;
				if (w + cw > limit && w > 0) { lines.Add(w); w = 0; }
				w += cw;
			}
			lines.Add(w);
		}
		return lines;
	}
	public float GetPreferredWidth(string str, TextGenerationSettings settings) => Lines(str, settings, false).Max() * Math.Max(settings.scaleFactor, 1e-3f);
	public float GetPreferredHeight(string str, TextGenerationSettings settings) =>
		Lines(str, settings, true).Count * (settings.fontSize > 0 ? settings.fontSize : 14) * 1.15f * (settings.lineSpacing > 0 ? settings.lineSpacing : 1f) * Math.Max(settings.scaleFactor, 1e-3f);
}

public class RectOffset
{
	public int left, right, top, bottom;
	public RectOffset() { }
	public RectOffset(int left, int right, int top, int bottom) { this.left = left; this.right = right; this.top = top; this.bottom = bottom; }
}

public static class GL
{
	/// <summary>
	/// clearDepth has no effect here, as nothing keeps depth.
	/// </summary>
	public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor) { if (clearColor && RenderTexture.active != null) Array.Fill(RenderTexture.active.Pixels, backgroundColor); }
	public static void LoadIdentity() { }
	public static void LoadPixelMatrix(float left, float right, float bottom, float top) { }
	public static void PushMatrix() { }
	public static void PopMatrix() { }
}
// drawing into RenderTexture.active, whose pixels are the coordinates (the matrices are left out), blended by the material's
// _SrcBlend and _DstBlend (Rendering.BlendMode Zero, One, SrcAlpha, OneMinusSrcAlpha; alpha blending if unset); the screen has no pixels
public static class Graphics
{
	internal static Material pass;   // the material of the last SetPass, which DrawMeshNow uses
	public static void DrawMeshNow(Mesh mesh, Matrix4x4 matrix)
	{
		Vector3[] v = mesh.vertices;
		Color[] c = mesh.colors;
		int[] tri = mesh.triangles;
		for (int i = 0; RenderTexture.active != null && i + 2 < tri.Length; i += 3)
		{
			Vector3 a = v[tri[i]], b = v[tri[i + 1]], d = v[tri[i + 2]];
			float area = (b.x - a.x) * (d.y - a.y) - (d.x - a.x) * (b.y - a.y);
			if (area == 0) continue;
			Rect box = Rect.MinMaxRect(Math.Min(a.x, Math.Min(b.x, d.x)), Math.Min(a.y, Math.Min(b.y, d.y)), Math.Max(a.x, Math.Max(b.x, d.x)), Math.Max(a.y, Math.Max(b.y, d.y)));
			Fill(box, pass, (x, y) =>
			{
				float wa = ((b.x - x) * (d.y - y) - (d.x - x) * (b.y - y)) / area, wb = ((d.x - x) * (a.y - y) - (a.x - x) * (d.y - y)) / area, wd = 1 - wa - wb;
				if (wa < 0 || wb < 0 || wd < 0) return null;
				return c.Length == v.Length ? c[tri[i]] * wa + c[tri[i + 1]] * wb + c[tri[i + 2]] * wd : Color.white;
			});
		}
	}
	public static void DrawTexture(Rect screenRect, Texture texture, Material mat)
	{
		if (texture == null || screenRect.width <= 0 || screenRect.height <= 0) return;
		Fill(screenRect, mat, (x, y) => texture.Pixels[(int)((y - screenRect.y) / screenRect.height * texture.h) * texture.w + (int)((x - screenRect.x) / screenRect.width * texture.w)]);
	}
	// every pixel of the active texture whose centre (x, y) is in r gets the colour given for it (none: left alone)
	static void Fill(Rect r, Material m, Func<float, float, Color?> color)
	{
		var t = RenderTexture.active;
		if (t == null) return;
		for (int y = Math.Max(0, (int)Math.Ceiling(r.yMin - .5f)); y < t.h && y + .5f < r.yMax; y++)
			for (int x = Math.Max(0, (int)Math.Ceiling(r.xMin - .5f)); x < t.w && x + .5f < r.xMax; x++)
			{
				if (!(color(x + .5f, y + .5f) is Color s)) continue;
				ref Color32 p = ref t.Pixels[y * t.w + x];
				p = s * Factor(m, "_SrcBlend", 5, s.a) + (Color)p * Factor(m, "_DstBlend", 10, s.a);
			}
	}
	static float Factor(Material m, string name, int blend, float alpha) =>
		(m != null && m.HasProperty(name) ? (int)m.GetFloat(name) : blend) switch { 0 => 0, 5 => alpha, 10 => 1 - alpha, _ => 1 };
}
public static class Gizmos
{
	public static Color color { get; set; }
	/// <summary>
	/// Draws nothing, while Unity draws the cube in the editor's scene view.
	/// </summary>
	public static void DrawCube(Vector3 center, Vector3 size) { }
}
/// <summary>
/// Has no members, unlike Unity's Animator with its parameters and states.
/// </summary>
public sealed class Animator : Behaviour { }
