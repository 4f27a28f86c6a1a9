/*
 * Static helpers shared across the client. A packet body travels as protobuf extension field 3 and
 * is encoded and decoded through one shared NetworkSerializer. The rest are GameObject lookup
 * extensions, cached Resources loading, XML attribute and child parsing with defaults, and text,
 * colour and time formatting. The only state kept here is the serializer instance and the resource
 * cache.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using ProtoBuf;
using network;

public static class Utility
{
	/// <summary>
	/// 패킷 안의 메시지를 담는 확장 필드 번호
	/// </summary>
	public const int PACKET_BODY = 3;

	/// <summary>
	/// Every packet append, extension lookup and DeserializeProtobuf call goes through this one
	/// instance.
	/// </summary>
	public static readonly NetworkSerializer serializer = new NetworkSerializer();

	/// <summary>
	/// Keyed by the path exactly as passed, extension included, so "a.png" and "a" become separate
	/// entries even though both load the same asset.
	/// </summary>
	static readonly Dictionary<string, UnityEngine.Object> _resourceCache = new Dictionary<string, UnityEngine.Object>();

	// ---------------- packets ----------------

	public static void AppendValue<T>(Packet packet, T value)
	{
		// Stores value as field PACKET_BODY (3) in the packet's extension data. The Packet
		// serializer has no case for field 3, so the value survives there and Get<T> reads it
		// back.
		Extensible.AppendValue(serializer, packet, PACKET_BODY, DataFormat.Default, value);
	}

	public static T Get<T>(this Packet p) where T : class, IExtensible, new()
	{
		object value;
		// A null packet, or one with no stored body of type T, falls through to the line below.
		if (p != null && Extensible.TryGetValue(serializer, typeof(T), p, PACKET_BODY, DataFormat.Default, true, out value))
			return (T)value;
		// Callers never receive null here; a missing body becomes a newly constructed T with
		// default fields.
		return new T();
	}

	public static T DeserializeProtobuf<T>(byte[] data)
	{
		// The MemoryStream wraps data without copying it. A null data throws in the MemoryStream
		// constructor before deserialising starts.
		return (T)serializer.Deserialize(new MemoryStream(data), null, typeof(T));
	}

	/// <summary>
	/// zlib 으로 압축된 바이트를 푼다
	/// </summary>
	public static byte[] DecompressBytes(byte[] data)
	{
		// Expects zlib framing, with its header and checksum, rather than raw deflate or gzip
		// data.
		return Ionic.Zlib.ZlibStream.UncompressBuffer(data);
	}

	/// <summary>
	/// width 칸씩의 행 순서를 뒤집는다 (아래에서 위 ↔ 위에서 아래)
	/// </summary>
	public static int[] ReverseIntArray(int width, int[] data)
	{
		int[] result = new int[data.Length];
		// Rows are data.Length / width rounded down, and values that do not fill a whole row stay
		// 0. Example: width 2 and [1,2,3,4,5,6] give 3 rows and [5,6,3,4,1,2]. A width of 0 throws
		// DivideByZeroException.
		int rows = data.Length / width;
		for (int y = 0; y < rows; y++)
			Array.Copy(data, y * width, result, (rows - 1 - y) * width, width);
		return result;
	}

	public static T[] SubArray<T>(T[] data, int index, int length)
	{
		T[] result = new T[length];
		Array.Copy(data, index, result, 0, length);
		return result;
	}

	// ---------------- objects ----------------

	public static GameObject Get(this GameObject go, string path)
	{
		Transform t = go.transform.Find(path);
		// Find takes a slash-separated path relative to go, such as "Panel/Button". A missing
		// child gives null instead of throwing.
		return t != null ? t.gameObject : null;
	}

	public static T Get<T>(this GameObject go) where T : Component
	{
		return go.GetComponent<T>();
	}

	public static T Get<T>(this GameObject go, string path) where T : Component
	{
		GameObject child = Get(go, path);
		// Returns null both when the child is missing and when the child has no T component.
		return child != null ? child.GetComponent<T>() : null;
	}

	public static T Get<T>(this Component c) where T : Component
	{
		return c.GetComponent<T>();
	}

	public static T Get<T>(this Component c, string path) where T : Component
	{
		return Get<T>(c.gameObject, path);
	}

	public static void SetActive(this Component c, bool active)
	{
		// A null component is ignored instead of throwing.
		if (c != null)
			c.gameObject.SetActive(active);
	}

	public static bool IsActive(Component c)
	{
		// activeInHierarchy is false when any parent is inactive, even if the object's own flag is
		// on.
		return c != null && c.gameObject.activeInHierarchy;
	}

	public static GameObject Clone(GameObject prefab, bool active = true)
	{
		// The copy goes under the template's own parent and keeps the template's local position,
		// rotation and scale.
		GameObject obj = UnityEngine.Object.Instantiate(prefab, prefab.transform.parent, false);
		obj.SetActive(active);
		return obj;
	}

	/// <param name="keepInactive">꺼진 자식 (복제용 원본) 은 남긴다</param>
	public static void DestroyAllChildren(Transform parent, bool keepInactive)
	{
		// Destroy takes effect at the end of the frame, so each child stays in the transform while
		// this loop walks it. With keepInactive true, inactive templates are left in place.
		foreach (Transform child in parent)
			if (!keepInactive || child.gameObject.activeSelf)
				UnityEngine.Object.Destroy(child.gameObject);
	}

	public static GameObject PoolClone(GameObject prefab)
	{
		return Clone(prefab, true);
	}

	public static void PoolDestory(GameObject obj)
	{
		ObjectPoolController.Destroy(obj);
	}

	public static Coroutine Run(MonoBehaviour owner, Action action, float delay)
	{
		// action runs after delay seconds of scaled time. If owner's GameObject is deactivated or
		// destroyed first, the coroutine stops and action never runs.
		return owner.StartCoroutine(_Run(action, delay));
	}

	static IEnumerator _Run(Action action, float delay)
	{
		yield return new WaitForSeconds(delay);
		action();
	}

	// ---------------- resources ----------------

	public static T LoadResource<T>(string path)
	{
		// Resources.Load wants a path without an extension, so "ui/icon.png" becomes "ui/icon".
		string name = Path.ChangeExtension(path, null);
		// A byte[] request loads a TextAsset and returns its raw bytes, or null when no such asset
		// exists.
		if (typeof(T) == typeof(byte[])) {
			TextAsset asset = Resources.Load<TextAsset>(name);
			return (T)(object)(asset != null ? asset.bytes : null);
		}
		return (T)(object)Resources.Load(name, typeof(T));
	}

	public static T LoadResourceCached<T>(string path) where T : UnityEngine.Object
	{
		UnityEngine.Object obj;
		// The obj == null test also catches a cached Unity object that has since been destroyed,
		// so that entry is loaded again.
		if (!_resourceCache.TryGetValue(path, out obj) || obj == null)
			_resourceCache[path] = obj = LoadResource<T>(path);
		return (T)obj;
	}

	// ---------------- xml ----------------

	public static int GetAttributeInt(XmlNode e, string name, int defaultValue)
	{
		XmlAttribute a = e.Attributes[name];
		// int.Parse throws on an attribute that is present but not numeric; only a missing
		// attribute yields defaultValue.
		return a != null ? int.Parse(a.Value) : defaultValue;
	}

	public static long GetAttributeLong(XmlNode e, string name, long defaultValue)
	{
		XmlAttribute a = e.Attributes[name];
		return a != null ? long.Parse(a.Value) : defaultValue;
	}

	public static string GetChildText(XmlNode e, string name, string defaultValue)
	{
		// name is an XPath expression evaluated from e, so a plain name selects the first child
		// element with that name.
		XmlNode child = e.SelectSingleNode(name);
		return child != null ? child.InnerText : defaultValue;
	}

	public static string GetChildLocalizedText(XmlNode e, string name, string defaultValue)
	{
		string text = GetChildText(e, name, null);
		// The child's text is used as a localisation key, not shown as it is.
		return text != null ? LocalizerUtility.L(text) : defaultValue;
	}

	public static bool GetChildBoolean(XmlNode e, string name, bool defaultValue)
	{
		string text = GetChildText(e, name, null);
		// bool.Parse accepts "true" or "false" in any letter case and throws on "1" or "yes".
		return text != null ? bool.Parse(text) : defaultValue;
	}

	public static float GetChildFloat(XmlNode e, string name, float defaultValue)
	{
		string text = GetChildText(e, name, null);
		// Parsed with the invariant culture, so "1.5" reads as 1.5 whatever the device locale.
		return text != null ? float.Parse(text, System.Globalization.CultureInfo.InvariantCulture) : defaultValue;
	}

	public static long GetChildLong(XmlNode e, string name, long defaultValue)
	{
		string text = GetChildText(e, name, null);
		return text != null ? long.Parse(text) : defaultValue;
	}

	public static T ParseEnum<T>(string value, T defaultValue) where T : struct
	{
		T result;
		// Matching ignores case. TryParse also accepts numeric strings, so "3" yields the value 3
		// even when no member has that value.
		return Enum.TryParse(value, true, out result) ? result : defaultValue;
	}

	// ---------------- text ----------------

	public static string SFormat(string format, params object[] args)
	{
		return string.Format(format, args);
	}

	public static string GetColorName(string name, uint color)
	{
		// A colour of exactly 0 returns the name with no colour tag.
		if (color == 0)
			return name;
		// Only the low 24 bits are used: 0xFF336699 gives <color=#336699>name</color>, and the top
		// byte is dropped.
		return SFormat("<color=#{0:X6}>{1}</color>", color & 0xFFFFFF, name);
	}

	public static string GetColorPlayerName(TPlayer p)
	{
		return GetColorName(p.@public.name, p.@public.nameColor);
	}

	public static string GetColorPlayerLvAndName(TPlayer p)
	{
		return SFormat("Lv.{0} {1}", p.@public.level, GetColorPlayerName(p));
	}

	public static string GetColorClanName(TPlayer p)
	{
		return GetColorName(p.@public.clanName, p.@public.clanNameColor);
	}

	public static string GetRankString(int rank)
	{
		// Positive ranks get the current culture's group separators, so 1234 shows as "1,234" in
		// English. Ranks of 0 or below show "-".
		return rank > 0 ? SFormat("{0:n0}", rank) : "-";
	}

	// ---------------- colours ----------------

	public static Color ColorFrom(uint color)
	{
		// Takes the low three bytes as RGB and forces alpha to 255: 0x336699 gives r 0x33, g 0x66,
		// b 0x99.
		return new Color32((byte)(color >> 16), (byte)(color >> 8), (byte)color, 255);
	}

	public static Color ColorFrom(int color)
	{
		return ColorFrom((uint)color);
	}

	public static string ColorToHex(Color32 c, bool includeAlpha)
	{
		return includeAlpha ? SFormat("{0:X2}{1:X2}{2:X2}{3:X2}", c.r, c.g, c.b, c.a) : SFormat("{0:X2}{1:X2}{2:X2}", c.r, c.g, c.b);
	}

	public static uint ToColor(this Color32 c)
	{
		// The reverse of ColorFrom, without alpha: r 0x33, g 0x66, b 0x99 give 0x336699.
		return (uint)(c.r << 16 | c.g << 8 | c.b);
	}

	public static Color32 GetRandomColor()
	{
		// The upper bound of the int Range is exclusive, so each channel gets a value from 0 to
		// 255.
		return new Color32((byte)UnityEngine.Random.Range(0, 256), (byte)UnityEngine.Random.Range(0, 256), (byte)UnityEngine.Random.Range(0, 256), 255);
	}

	// ---------------- time ----------------

	/// <summary>
	/// 현재 시각 (초)
	/// </summary>
	public static long GetTime()
	{
		return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
	}

	/// <summary>
	/// 현재 시각 (ms)
	/// </summary>
	public static long GetTimeLong()
	{
		return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
	}

	public static DateTime FromSeconds(long seconds)
	{
		// The result is in the device's local time zone, not UTC.
		return DateTimeOffset.FromUnixTimeSeconds(seconds).LocalDateTime;
	}

	public static string Format_YYMMDD(DateTime t)
	{
		return t.ToString("yy.MM.dd");
	}

	public static string ToLeftTimeFormat(int seconds)
	{
		TimeSpan t = TimeSpan.FromSeconds(Math.Max(0, seconds));
		// Hours are not capped at 24, so 90061 seconds shows "25:01:01". Negative input shows
		// "00:00:00".
		return SFormat("{0:00}:{1:00}:{2:00}", (int)t.TotalHours, t.Minutes, t.Seconds);
	}

	public static string ToTimeFormat(int seconds)
	{
		TimeSpan t = TimeSpan.FromSeconds(Math.Max(0, seconds));
		// Past one day, only days and hours are shown: 90061 seconds gives "1d 1h" and 3700 gives
		// "1h 1m".
		return t.Days > 0 ? SFormat("{0}d {1}h", t.Days, t.Hours) : SFormat("{0}h {1}m", t.Hours, t.Minutes);
	}

	public static string BeautyTime(int seconds)
	{
		seconds = Math.Max(0, seconds);
		// Minutes are not capped at 60: 3725 seconds gives "62:05".
		return SFormat("{0}:{1:00}", seconds / 60, seconds % 60);
	}

	/// <summary>
	/// 지난 시간: "5m ago"
	/// </summary>
	public static string ToPrettyFormat(int seconds)
	{
		// Under an hour the argument is whole minutes, so 59 seconds gives "0m". From 3600 on,
		// ToTimeFormat's hour or day form is passed to the Ago_F template.
		return LocalizerUtility.L("Ago_F", seconds < 3600 ? SFormat("{0}m", Math.Max(0, seconds) / 60) : ToTimeFormat(seconds));
	}

	public static string BeautyTime2(float seconds)
	{
		TimeSpan t = TimeSpan.FromSeconds(Math.Max(0f, seconds));
		// 5400.5 seconds gives "1h 30m". Under an hour it uses minutes and seconds, so 75 gives
		// "1m 15s".
		return t.TotalHours >= 1 ? SFormat("{0}h {1}m", (int)t.TotalHours, t.Minutes) : SFormat("{0}m {1}s", t.Minutes, t.Seconds);
	}
}
