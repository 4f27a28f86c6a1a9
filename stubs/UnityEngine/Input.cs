// Part of the headless stand-in for Unity: Input (keys, mouse, touches), fed frame by frame by the Player.
using System;
using System.Collections.Generic;

namespace UnityEngine;

public enum KeyCode
{
	None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32, Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
	A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, Delete = 127, KeypadEnter = 271,
	UpArrow = 273, DownArrow, RightArrow, LeftArrow, Insert, Home, End, PageUp, PageDown, F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
	RightShift = 303, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt, Menu = 319, Mouse0 = 323, Mouse1, Mouse2, Mouse3, Mouse4, Mouse5, Mouse6
}

public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

public struct Touch
{
	public int fingerId { get; set; }
	public Vector2 position { get; set; }
	public Vector2 deltaPosition { get; set; }
	public int tapCount { get; set; }
	public TouchPhase phase { get; set; }
}

public static class Input
{
	internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
	static Touch[] list = new Touch[0];
	static Vector3 mouse;

	// one pointer (touch 0 and mouse button 0) for the coming frame
	internal static void Feed(Vector2 p, TouchPhase phase)
	{
		var d = phase == TouchPhase.Began ? Vector2.zero : p - (Vector2)mouse;
		mouse = p;
		list = new[] { new Touch { position = p, deltaPosition = d, tapCount = 1, phase = phase } };
		if (phase == TouchPhase.Began) { held.Add(KeyCode.Mouse0); down.Add(KeyCode.Mouse0); }
		else if (phase == TouchPhase.Ended) { held.Remove(KeyCode.Mouse0); up.Add(KeyCode.Mouse0); }
	}
	internal static void EndFrame() { down.Clear(); up.Clear(); list = new Touch[0]; }

	// Unity's key names: "mouse 0", "a", "1", "escape", "up", "left shift" ...
	static KeyCode Parse(string name)
	{
		var s = name.Trim().ToLowerInvariant();
		if (s.StartsWith("mouse ") && int.TryParse(s.Substring(6), out var b)) return KeyCode.Mouse0 + b;
		if (s.Length == 1 && char.IsDigit(s[0])) return KeyCode.Alpha0 + (s[0] - '0');
		if (s.Length == 1 && s[0] >= 'a' && s[0] <= 'z') return (KeyCode)s[0];
		if (s == "up" || s == "down" || s == "left" || s == "right") s += "arrow";
		if (s == "enter") s = "keypadenter";
		if (Enum.TryParse(s.Replace(" ", "").Replace("ctrl", "control"), true, out KeyCode k)) return k;
		throw new ArgumentException("Input Key named: " + name + " is unknown");
	}

	public static bool GetKey(KeyCode key) => held.Contains(key);
	public static bool GetKeyDown(KeyCode key) => down.Contains(key);
	public static bool GetKeyUp(KeyCode key) => up.Contains(key);
	public static bool GetKey(string name) => held.Contains(Parse(name));
	public static bool GetKeyDown(string name) => down.Contains(Parse(name));
	public static bool GetKeyUp(string name) => up.Contains(Parse(name));
	public static bool GetMouseButton(int button) => held.Contains(KeyCode.Mouse0 + button);
	public static bool GetMouseButtonDown(int button) => down.Contains(KeyCode.Mouse0 + button);
	public static bool GetMouseButtonUp(int button) => up.Contains(KeyCode.Mouse0 + button);
	public static Vector3 mousePosition => mouse;
	public static int touchCount => list.Length;
	public static Touch[] touches => (Touch[])list.Clone();
	public static Touch GetTouch(int index) => index >= 0 && index < list.Length ? list[index] : throw new ArgumentException("Index out of bounds.");
}
