// Part of the headless stand-in for Unity: MonoBehaviour (messages, coroutines, Invoke) and the yield instructions.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine;

/// <summary>
/// Engine sends the lifecycle messages: Sync gives Awake once, then OnEnable or OnDisable as the
/// object enters or leaves the live scene, stopping coroutines on leaving, while EnabledChanged
/// follows the component's own toggle.
/// </summary>
public class MonoBehaviour : Behaviour
{
	internal bool awoken, onEn, started, dying;

	// act: the object is in the scene and active in hierarchy
	internal void Sync(bool act)
	{
		if (destroyed || dying) return;
		if (act)
		{
			if (!awoken) { awoken = true; Engine.Call(this, "Awake"); }
			if (en && !onEn && !destroyed && go.Live) { onEn = true; Engine.Call(this, "OnEnable"); }
		}
		else if (onEn) { onEn = false; Engine.Call(this, "OnDisable"); Engine.StopCoroutines(this, null); }
	}
	internal void EnabledChanged()
	{
		if (!awoken || go == null || !go.Live || en == onEn) return;
		onEn = en;
		Engine.Call(this, en ? "OnEnable" : "OnDisable");
	}

	public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine, null);
	public Coroutine StartCoroutine(string methodName, object value = null) =>
		(value == null ? Engine.Call(this, methodName) : Engine.Call(this, methodName, value)) is IEnumerator e ? Engine.StartCoroutine(this, e, methodName) : null;
	public void StopCoroutine(IEnumerator routine) => Engine.StopCoroutines(this, c => ReferenceEquals(c.root, routine));
	public void StopCoroutine(Coroutine routine) => Engine.StopCoroutines(this, c => ReferenceEquals(c, routine));
	public void StopCoroutine(string methodName) => Engine.StopCoroutines(this, c => c.method == methodName);
	public void StopAllCoroutines() => Engine.StopCoroutines(this, null);

	public void Invoke(string methodName, float time) => Engine.AddInvoke(this, methodName, time, 0f);
	public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.AddInvoke(this, methodName, time, repeatRate);
	public void CancelInvoke() => Engine.CancelInvoke(this, null);
	public void CancelInvoke(string methodName) => Engine.CancelInvoke(this, methodName);
	public static void print(object message) => Debug.Log(message);
}

public class YieldInstruction { }

public sealed class Coroutine : YieldInstruction
{
	internal MonoBehaviour owner;
	internal IEnumerator root;
	internal string method;
	internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
	internal object wait;
	internal long frame;
	internal float until;
	internal bool done;
}

public sealed class WaitForSeconds : YieldInstruction { internal readonly float seconds; public WaitForSeconds(float seconds) => this.seconds = seconds; }
public sealed class WaitForEndOfFrame : YieldInstruction { }

// as in Unity, a nested enumerator: waits while keepWaiting
public abstract class CustomYieldInstruction : IEnumerator
{
	public abstract bool keepWaiting { get; }
	public object Current => null;
	public bool MoveNext() => keepWaiting;
	public virtual void Reset() { }
}
public sealed class WaitUntil : CustomYieldInstruction
{
	readonly Func<bool> p;
	public WaitUntil(Func<bool> predicate) => p = predicate;
	public override bool keepWaiting => !p();
}
public sealed class WaitWhile : CustomYieldInstruction
{
	readonly Func<bool> p;
	public WaitWhile(Func<bool> predicate) => p = predicate;
	public override bool keepWaiting => p();
}

public class AsyncOperation : YieldInstruction
{
	internal bool done;
	public bool isDone => done;
	/// <summary>
	/// Progress stays at 0.9 until done and then jumps to 1, whereas Unity reports the load as it
	/// advances.
	/// </summary>
	public float progress => done ? 1f : 0.9f;
}
