// Part of the headless stand-in for Unity: vectors, quaternions, colours, rectangles, bounds, Mathf, Random, LayerMask.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine;

/// <summary>
/// These value types and helpers mostly follow Unity's formulas. == on vectors, colours and
/// quaternions compares with a tolerance, while Equals compares fields exactly. Random draws from a
/// System.Random that InitState replaces. LayerMask hands out layer numbers from one shared, locked
/// list.
/// </summary>
public struct Vector2
{
	public float x, y;
	public Vector2(float x, float y) { this.x = x; this.y = y; }
	/// <summary>
	/// Any index other than 0 reads or writes y in this stub, where Unity throws
	/// IndexOutOfRangeException for indices outside 0 and 1.
	/// </summary>
	public float this[int i] { get => i == 0 ? x : y; set { if (i == 0) x = value; else y = value; } }
	public static Vector2 zero => new Vector2(0, 0);
	public static Vector2 one => new Vector2(1, 1);
	public static Vector2 up => new Vector2(0, 1);
	public static Vector2 down => new Vector2(0, -1);
	public static Vector2 left => new Vector2(-1, 0);
	public static Vector2 right => new Vector2(1, 0);
	public float sqrMagnitude => x * x + y * y;
	public float magnitude => (float)Math.Sqrt(sqrMagnitude);
	public Vector2 normalized => magnitude > 1e-5f ? this / magnitude : zero;
	public void Normalize() => this = normalized;
	public static float Dot(Vector2 a, Vector2 b) => a.x * b.x + a.y * b.y;
	public static float Distance(Vector2 a, Vector2 b) => (a - b).magnitude;
	public static Vector2 Lerp(Vector2 a, Vector2 b, float t) => a + (b - a) * Mathf.Clamp01(t);
	public static Vector2 MoveTowards(Vector2 a, Vector2 b, float d) { var v = b - a; var m = v.magnitude; return m <= d || m == 0 ? b : a + v / m * d; }
	public static Vector2 Scale(Vector2 a, Vector2 b) => new Vector2(a.x * b.x, a.y * b.y);
	public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
	public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
	public static Vector2 operator -(Vector2 a) => new Vector2(-a.x, -a.y);
	public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
	public static Vector2 operator *(float d, Vector2 a) => new Vector2(a.x * d, a.y * d);
	public static Vector2 operator /(Vector2 a, float d) => new Vector2(a.x / d, a.y / d);
	public static bool operator ==(Vector2 a, Vector2 b) => (a - b).sqrMagnitude < 9.99999944E-11f;
	public static bool operator !=(Vector2 a, Vector2 b) => !(a == b);
	public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	public override bool Equals(object o) => o is Vector2 v && x.Equals(v.x) && y.Equals(v.y);
	public override int GetHashCode() => HashCode.Combine(x, y);
	public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1})", x, y);
}

public struct Vector3
{
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public Vector3(float x, float y) { this.x = x; this.y = y; z = 0; }
	public static Vector3 zero => new Vector3(0, 0, 0);
	public static Vector3 one => new Vector3(1, 1, 1);
	public static Vector3 up => new Vector3(0, 1, 0);
	public static Vector3 down => new Vector3(0, -1, 0);
	public static Vector3 left => new Vector3(-1, 0, 0);
	public static Vector3 right => new Vector3(1, 0, 0);
	public float sqrMagnitude => x * x + y * y + z * z;
	public float magnitude => (float)Math.Sqrt(sqrMagnitude);
	public Vector3 normalized => magnitude > 1e-5f ? this / magnitude : zero;
	public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
	public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
	public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
	public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Clamp01(t);
	public static Vector3 MoveTowards(Vector3 a, Vector3 b, float d) { var v = b - a; var m = v.magnitude; return m <= d || m == 0 ? b : a + v / m * d; }
	public static Vector3 Scale(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
	internal static Vector3 Div(Vector3 a, Vector3 b) => new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z);
	public static Vector3 Min(Vector3 a, Vector3 b) => new Vector3(Math.Min(a.x, b.x), Math.Min(a.y, b.y), Math.Min(a.z, b.z));
	public static Vector3 Max(Vector3 a, Vector3 b) => new Vector3(Math.Max(a.x, b.x), Math.Max(a.y, b.y), Math.Max(a.z, b.z));
	public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
	public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	public static Vector3 operator *(float d, Vector3 a) => a * d;
	public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
	public static bool operator ==(Vector3 a, Vector3 b) => (a - b).sqrMagnitude < 9.99999944E-11f;
	public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
	public override bool Equals(object o) => o is Vector3 v && x.Equals(v.x) && y.Equals(v.y) && z.Equals(v.z);
	public override int GetHashCode() => HashCode.Combine(x, y, z);
	public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
}

public struct Vector4
{
	public float x, y, z, w;
	public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
	public static Vector4 zero => new Vector4(0, 0, 0, 0);
	public static bool operator ==(Vector4 a, Vector4 b) { float dx = a.x - b.x, dy = a.y - b.y, dz = a.z - b.z, dw = a.w - b.w; return dx * dx + dy * dy + dz * dz + dw * dw < 9.99999944E-11f; }
	public static bool operator !=(Vector4 a, Vector4 b) => !(a == b);
	public static implicit operator Vector4(Vector3 v) => new Vector4(v.x, v.y, v.z, 0);
	public override bool Equals(object o) => o is Vector4 v && x.Equals(v.x) && y.Equals(v.y) && z.Equals(v.z) && w.Equals(v.w);
	public override int GetHashCode() => HashCode.Combine(x, y, z, w);
	public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1}, {3:F1})", x, y, z, w);
}

public struct Quaternion
{
	public float x, y, z, w;
	public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
	public static Quaternion identity => new Quaternion(0, 0, 0, 1);
	// Unity's order: z, then x, then y
	public static Quaternion Euler(float x, float y, float z)
	{
		float h = Mathf.Deg2Rad / 2;
		return new Quaternion(0, Mathf.Sin(y * h), 0, Mathf.Cos(y * h)) * new Quaternion(Mathf.Sin(x * h), 0, 0, Mathf.Cos(x * h)) * new Quaternion(0, 0, Mathf.Sin(z * h), Mathf.Cos(z * h));
	}
	public static Quaternion Euler(Vector3 e) => Euler(e.x, e.y, e.z);
	public static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);
	public Vector3 eulerAngles
	{
		get
		{
			float ex = Mathf.Asin(Mathf.Clamp(2 * (w * x - y * z), -1, 1)), ey = Mathf.Atan2(2 * (w * y + x * z), 1 - 2 * (x * x + y * y)), ez = Mathf.Atan2(2 * (w * z + x * y), 1 - 2 * (x * x + z * z));
			return new Vector3(Mathf.Repeat(ex * Mathf.Rad2Deg, 360), Mathf.Repeat(ey * Mathf.Rad2Deg, 360), Mathf.Repeat(ez * Mathf.Rad2Deg, 360));
		}
		set => this = Euler(value);
	}
	public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
		a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
		a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
	public static Vector3 operator *(Quaternion q, Vector3 v)
	{
		var u = new Vector3(q.x, q.y, q.z);
		var t = Vector3.Cross(u, v) * 2;
		return v + t * q.w + Vector3.Cross(u, t);
	}
	public static bool operator ==(Quaternion a, Quaternion b) => a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w > 0.999999f;
	public static bool operator !=(Quaternion a, Quaternion b) => !(a == b);
	public override bool Equals(object o) => o is Quaternion q && x.Equals(q.x) && y.Equals(q.y) && z.Equals(q.z) && w.Equals(q.w);
	public override int GetHashCode() => HashCode.Combine(x, y, z, w);
}

public struct Matrix4x4
{
	public float m00, m01, m02, m03, m10, m11, m12, m13, m20, m21, m22, m23, m30, m31, m32, m33;
	public static Matrix4x4 identity => new Matrix4x4 { m00 = 1, m11 = 1, m22 = 1, m33 = 1 };
}

public struct Color
{
	public float r, g, b, a;
	public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	public Color(float r, float g, float b) : this(r, g, b, 1f) { }
	public static Color white => new Color(1, 1, 1);
	public static Color black => new Color(0, 0, 0);
	public static Color red => new Color(1, 0, 0);
	public static Color green => new Color(0, 1, 0);
	public static Color blue => new Color(0, 0, 1);
	public static Color yellow => new Color(1, 0.92156863f, 0.015686275f);
	public static Color gray => new Color(0.5f, 0.5f, 0.5f);
	public static Color grey => gray;
	public static Color clear => new Color(0, 0, 0, 0);
	public static Color Lerp(Color a, Color b, float t) { t = Mathf.Clamp01(t); return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t); }
	public static Color operator *(Color a, float d) => new Color(a.r * d, a.g * d, a.b * d, a.a * d);
	public static Color operator +(Color a, Color b) => new Color(a.r + b.r, a.g + b.g, a.b + b.b, a.a + b.a);
	public static bool operator ==(Color a, Color b) => new Vector4(a.r, a.g, a.b, a.a) == new Vector4(b.r, b.g, b.b, b.a);
	public static bool operator !=(Color a, Color b) => !(a == b);
	public static implicit operator Color32(Color c) => new Color32(B(c.r), B(c.g), B(c.b), B(c.a));
	public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
	static byte B(float f) => (byte)Math.Round(Mathf.Clamp01(f) * 255f);
	public override bool Equals(object o) => o is Color c && r.Equals(c.r) && g.Equals(c.g) && b.Equals(c.b) && a.Equals(c.a);
	public override int GetHashCode() => HashCode.Combine(r, g, b, a);
	public override string ToString() => string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
}

public struct Color32
{
	public byte r, g, b, a;
	public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
}

public struct Rect
{
	public float x, y, width, height;
	public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	public Rect(Vector2 position, Vector2 size) : this(position.x, position.y, size.x, size.y) { }
	public static Rect MinMaxRect(float xmin, float ymin, float xmax, float ymax) => new Rect(xmin, ymin, xmax - xmin, ymax - ymin);
	public Vector2 position { get => new Vector2(x, y); set { x = value.x; y = value.y; } }
	public Vector2 size { get => new Vector2(width, height); set { width = value.x; height = value.y; } }
	public Vector2 center => new Vector2(x + width / 2, y + height / 2);
	public Vector2 min => new Vector2(x, y);
	public Vector2 max => new Vector2(xMax, yMax);
	public float xMin { get => x; set { width += x - value; x = value; } }
	public float yMin { get => y; set { height += y - value; y = value; } }
	public float xMax { get => x + width; set => width = value - x; }
	public float yMax { get => y + height; set => height = value - y; }
	public bool Contains(Vector2 p) => p.x >= x && p.x < xMax && p.y >= y && p.y < yMax;
	public bool Overlaps(Rect o) => o.xMax > x && o.x < xMax && o.yMax > y && o.y < yMax;
	public override string ToString() => string.Format(CultureInfo.InvariantCulture, "(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", x, y, width, height);
}

public struct Bounds
{
	Vector3 c, e;
	public Bounds(Vector3 center, Vector3 size) { c = center; e = size * 0.5f; }
	public Vector3 center { get => c; set => c = value; }
	public Vector3 size { get => e * 2; set => e = value * 0.5f; }
	public Vector3 extents { get => e; set => e = value; }
	public Vector3 min { get => c - e; set => SetMinMax(value, max); }
	public Vector3 max { get => c + e; set => SetMinMax(min, value); }
	public void SetMinMax(Vector3 min, Vector3 max) { e = (max - min) * 0.5f; c = min + e; }
	public bool Contains(Vector3 p) => p.x >= min.x && p.x <= max.x && p.y >= min.y && p.y <= max.y && p.z >= min.z && p.z <= max.z;
	public bool Intersects(Bounds b) => min.x <= b.max.x && max.x >= b.min.x && min.y <= b.max.y && max.y >= b.min.y && min.z <= b.max.z && max.z >= b.min.z;
	public void Encapsulate(Vector3 p) => SetMinMax(Vector3.Min(min, p), Vector3.Max(max, p));
	public override string ToString() => "Center: " + c + ", Extents: " + e;
}

public static class Mathf
{
	public const float PI = (float)Math.PI, Infinity = float.PositiveInfinity, Deg2Rad = PI / 180f, Rad2Deg = 180f / PI;
	public static readonly float Epsilon = float.Epsilon;
	public static float Sin(float f) => (float)Math.Sin(f);
	public static float Cos(float f) => (float)Math.Cos(f);
	public static float Asin(float f) => (float)Math.Asin(f);
	public static float Acos(float f) => (float)Math.Acos(f);
	public static float Atan2(float y, float x) => (float)Math.Atan2(y, x);
	public static float Sqrt(float f) => (float)Math.Sqrt(f);
	public static float Abs(float f) => Math.Abs(f);
	public static int Abs(int v) => Math.Abs(v);
	public static float Min(float a, float b) => a < b ? a : b;
	public static int Min(int a, int b) => a < b ? a : b;
	public static float Max(float a, float b) => a > b ? a : b;
	public static int Max(int a, int b) => a > b ? a : b;
	public static float Pow(float f, float p) => (float)Math.Pow(f, p);
	public static float Ceil(float f) => (float)Math.Ceiling(f);
	public static float Floor(float f) => (float)Math.Floor(f);
	public static float Round(float f) => (float)Math.Round(f);
	public static int CeilToInt(float f) => (int)Math.Ceiling(f);
	public static int FloorToInt(float f) => (int)Math.Floor(f);
	public static int RoundToInt(float f) => (int)Math.Round(f);
	public static float Sign(float f) => f >= 0f ? 1f : -1f;
	public static float Clamp(float v, float min, float max) => v < min ? min : v > max ? max : v;
	public static int Clamp(int v, int min, int max) => v < min ? min : v > max ? max : v;
	public static float Clamp01(float v) => Clamp(v, 0f, 1f);
	public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);
	public static float InverseLerp(float a, float b, float v) => a != b ? Clamp01((v - a) / (b - a)) : 0f;
	public static float MoveTowards(float c, float t, float d) => Math.Abs(t - c) <= d ? t : c + Sign(t - c) * d;
	public static bool Approximately(float a, float b) => Math.Abs(b - a) < Math.Max(1E-06f * Math.Max(Math.Abs(a), Math.Abs(b)), float.Epsilon * 8f);
	public static float Repeat(float t, float length) => Clamp(t - Floor(t / length) * length, 0f, length);
}

public static class Random
{
	static System.Random r = new System.Random();
	/// <summary>
	/// Seeding makes runs repeatable only within this stub: System.Random gives a different
	/// sequence from Unity's generator for the same seed.
	/// </summary>
	public static void InitState(int seed) => r = new System.Random(seed);
	/// <summary>
	/// NextDouble never returns 1, so the value lies in [0, 1) here, unlike Unity, where 1 is
	/// included.
	/// </summary>
	public static float value => (float)r.NextDouble();
	/// <summary>
	/// The float overload can't return max here, while Unity's float Range includes max.
	/// </summary>
	public static float Range(float min, float max) => min + (float)r.NextDouble() * (max - min);
	public static int Range(int min, int max) => max <= min ? min : r.Next(min, max);
}

public struct LayerMask
{
	/// <summary>
	/// Slots 3, 6 and 7 are null, so no name ever matches them, and project layers start at 8.
	/// </summary>
	static readonly List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI", null, null };
	public int value { get; set; }
	public static implicit operator int(LayerMask m) => m.value;
	public static implicit operator LayerMask(int v) => new LayerMask { value = v };
	// the project's own layers get numbers 8.. in the order their names are first asked for
	public static int NameToLayer(string layerName)
	{
		if (string.IsNullOrEmpty(layerName)) return -1;
		lock (names)
		{
			// Unity returns -1 for a name the project doesn't define; here an unknown name is
			// added instead. For example, a first call with "Enemy" gives 8 and a later "Ground"
			// gives 9. Once 32 names exist, a new name isn't added and IndexOf gives -1.
			if (!names.Contains(layerName) && names.Count < 32) names.Add(layerName);
			return names.IndexOf(layerName);
		}
	}
	public static int GetMask(params string[] layerNames) { int m = 0; foreach (var n in layerNames) m |= 1 << NameToLayer(n); return m; }
}
