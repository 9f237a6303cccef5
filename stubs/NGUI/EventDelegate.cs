// Stand-in for the NGUI widget kit: EventDelegate, a callback or a target's method by name, kept in lists; serialized, so a
// clone holds a copy of each (its target and method, not a callback set at run time).
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

[System.Serializable]
public class EventDelegate
{
    public delegate void Callback();

    public MonoBehaviour target;
    public string methodName;
    public bool oneShot;

    Callback mCallback;

    public EventDelegate() { }
    public EventDelegate(Callback call) { Set(call); }
    public EventDelegate(MonoBehaviour target, string methodName) { Set(target, methodName); }

    public void Set(Callback call) { mCallback = call; target = null; methodName = null; }
    public void Set(MonoBehaviour target, string methodName) { mCallback = null; this.target = target; this.methodName = methodName; }

    public bool Execute()
    {
        if (mCallback != null) { mCallback(); return true; }
        if (target == null || string.IsNullOrEmpty(methodName)) return false;
        // Only a method with no parameters is looked up here, unlike NGUI, whose EventDelegate
        // also binds a method that takes parameters.
        MethodInfo m = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
        if (m == null) { Debug.LogError("EventDelegate: " + target.GetType().Name + " has no method " + methodName); return false; }
        m.Invoke(target, null);
        return true;
    }

    public override bool Equals(object obj)
    {
        if (obj is Callback c) return mCallback != null && mCallback.Equals(c);
        if (obj is EventDelegate d) return ReferenceEquals(this, d) || (mCallback != null ? mCallback.Equals(d.mCallback) : (d.mCallback == null && target == d.target && methodName == d.methodName));
        return false;
    }
    public override int GetHashCode() { return mCallback != null ? mCallback.GetHashCode() : (methodName ?? "").GetHashCode(); }

    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        for (int i = 0; i < list.Count; )
        {
            EventDelegate del = list[i];
            if (del == null) { list.RemoveAt(i); continue; }
            // An exception thrown by one delegate leaves this loop and skips the rest of the list,
            // unlike NGUI, which catches it, logs it and goes on.
            del.Execute();
            if (del.oneShot && i < list.Count && list[i] == del) { list.RemoveAt(i); continue; }
            ++i;
        }
    }

    public static EventDelegate Set(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return null;
        list.Clear();
        if (callback == null) return null;
        EventDelegate del = new EventDelegate(callback);
        list.Add(del);
        return del;
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback) { return Add(list, callback, false); }
    public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
    {
        if (list == null || callback == null) return null;
        foreach (EventDelegate d in list) if (d != null && d.Equals(callback)) return d;
        EventDelegate del = new EventDelegate(callback);
        del.oneShot = oneShot;
        list.Add(del);
        return del;
    }

    public static bool Remove(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return false;
        for (int i = 0; i < list.Count; ++i)
            if (list[i] != null && list[i].Equals(callback)) { list.RemoveAt(i); return true; }
        return false;
    }
}
