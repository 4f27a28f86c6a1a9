// Part of the headless stand-in for Unity: UnityEngine.Events (UnityAction, UnityEvent with runtime listeners).
using System;
using System.Collections.Generic;

namespace UnityEngine.Events;

public delegate void UnityAction();
public delegate void UnityAction<T0>(T0 arg0);
public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
public delegate void UnityAction<T0, T1, T2>(T0 arg0, T1 arg1, T2 arg2);

public abstract class UnityEventBase
{
	List<Delegate> calls = new List<Delegate>();
	protected void Add(Delegate d) { if (d != null) calls.Add(d); }
	protected void Remove(Delegate d) => calls.RemoveAll(x => x.Equals(d));
	protected Delegate[] Calls => calls.ToArray();
	public void RemoveAllListeners() => calls.Clear();
	// Instantiate gives the copy an event of its own; as in Unity, listeners added at run time are not copied
	internal UnityEventBase Copy() { var c = (UnityEventBase)MemberwiseClone(); c.calls = new List<Delegate>(); return c; }
}
public class UnityEvent : UnityEventBase
{
	public void AddListener(UnityAction call) => Add(call);
	public void RemoveListener(UnityAction call) => Remove(call);
	public void Invoke() { foreach (UnityAction a in Calls) a(); }
}
public class UnityEvent<T0> : UnityEventBase
{
	public void AddListener(UnityAction<T0> call) => Add(call);
	public void RemoveListener(UnityAction<T0> call) => Remove(call);
	public void Invoke(T0 arg0) { foreach (UnityAction<T0> a in Calls) a(arg0); }
}
public class UnityEvent<T0, T1> : UnityEventBase
{
	public void AddListener(UnityAction<T0, T1> call) => Add(call);
	public void RemoveListener(UnityAction<T0, T1> call) => Remove(call);
	public void Invoke(T0 arg0, T1 arg1) { foreach (UnityAction<T0, T1> a in Calls) a(arg0, arg1); }
}
