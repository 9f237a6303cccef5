// Stand-in for the Unity engine: coroutines and the yield instructions they wait on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    // Resumes the next frame, after its FixedUpdate.
    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public class AsyncOperation : YieldInstruction
    {
        // Resources load at once: every operation is done when it is returned.
        public bool isDone { get { return true; } }
        public float progress { get { return 1f; } }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_Owner;
        internal IEnumerator m_Root;
        internal string m_MethodName;
        internal bool m_Done;
        readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        object m_Wait;
        int m_WaitFrame;
        float m_ResumeAt;

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            var c = new Coroutine { m_Owner = owner, m_Root = routine, m_MethodName = methodName };
            c.m_Stack.Push(routine);
            EngineHost.s_Coroutines.Add(c);
            c.Step();
            return c;
        }
        internal static void Stop(MonoBehaviour owner, Func<Coroutine, bool> match)
        {
            foreach (var c in EngineHost.s_Coroutines.Where(c => ReferenceEquals(c.m_Owner, owner) && match(c)).ToList()) c.Finish();
        }
        internal static void StopAll(MonoBehaviour owner) { Stop(owner, c => true); }

        void Finish() { m_Done = true; EngineHost.s_Coroutines.Remove(this); }

        // Runs the routine up to its next yield; a yielded IEnumerator runs nested, in place.
        void Step()
        {
            while (!m_Done)
            {
                var top = m_Stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); Finish(); return; }
                if (m_Done) return;
                if (!moved)
                {
                    m_Stack.Pop();
                    if (m_Stack.Count == 0) { Finish(); return; }
                    continue;
                }
                var y = top.Current;
                if (y is IEnumerator nested) { m_Stack.Push(nested); continue; }
                m_Wait = y;
                m_WaitFrame = Time.frameCount;
                if (y is WaitForSeconds w) m_ResumeAt = Time.time + w.m_Seconds;
                return;
            }
        }

        // phase 0: after Update; 1: end of frame.
        bool Ready(int phase)
        {
            if (m_Wait is WaitForEndOfFrame) return phase == 1;
            if (phase != 0 || m_WaitFrame >= Time.frameCount) return false;
            switch (m_Wait)
            {
                case WaitForSeconds _: return Time.time >= m_ResumeAt;
                case Coroutine c: return c.m_Done;
                case WWW www: return www.isDone;
                case AsyncOperation op: return op.isDone;
                // Anything else resumes after Update on a later frame, and that includes
                // WaitForFixedUpdate, which Unity resumes after the next physics step instead; a
                // null yield resuming after Update matches Unity.
                default: return true;
            }
        }

        internal static void RunPhase(int phase)
        {
            foreach (var c in EngineHost.s_Coroutines.ToArray())
                if (!c.m_Done && c.Ready(phase)) c.Step();
        }
    }
}
