// Stand-in for Unity's coroutine scheduler: StartCoroutine runs to the first yield at once;
// null, WaitForSeconds (scaled time), WaitForEndOfFrame, WaitForFixedUpdate, a nested Coroutine or
// IEnumerator, and AsyncOperation are waited for; coroutines die with their object.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        /// <summary>
        /// progress is only ever 0 or 1 in this stub, jumping when the scene loads; Unity reports
        /// fractional values while an operation is still running.
        /// </summary>
        public float progress => isDone ? 1 : 0;
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string method;
        internal bool done;
        internal Coroutines.Mode mode;
        internal double resumeAt;
        internal int lastStepFrame;
        internal Coroutine child;
        internal AsyncOperation op;
        internal readonly List<Coroutine> waiters = new List<Coroutine>();
    }

    internal static class Coroutines
    {
        internal enum Mode { NextFrame, Seconds, EndOfFrame, Fixed, Child, Async }
        static List<Coroutine> running = new List<Coroutine>();

        internal static void Reset() { running = new List<Coroutine>(); }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string method)
        {
            if (routine == null) return null;
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { owner = owner, routine = routine, method = method };
            running.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            c.lastStepFrame = Time.frameCount;
            while (true)
            {
                bool more;
                try { more = c.routine.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); Finish(c); return; }
                if (c.done) return;
                if (!more) { Finish(c); return; }
                switch (c.routine.Current)
                {
                    case WaitForSeconds w:
                        c.mode = Mode.Seconds; c.resumeAt = Time.timeD + w.seconds; return;
                    case WaitForEndOfFrame _:
                        c.mode = Mode.EndOfFrame; return;
                    case WaitForFixedUpdate _:
                        c.mode = Mode.Fixed; return;
                    case Coroutine child:
                        if (child.done) continue;
                        WaitOn(c, child); return;
                    case IEnumerator nested:
                        var started = Start(c.owner, nested, null);
                        if (started == null || started.done) continue;
                        WaitOn(c, started); return;
                    case AsyncOperation op:
                        if (op.isDone) continue;
                        c.mode = Mode.Async; c.op = op; return;
                    default:
                        c.mode = Mode.NextFrame; return;
                }
            }
        }

        static void WaitOn(Coroutine c, Coroutine child)
        {
            c.mode = Mode.Child;
            c.child = child;
            child.waiters.Add(c);
        }

        static void Finish(Coroutine c)
        {
            c.done = true;
            running.Remove(c);
            foreach (var w in c.waiters.ToList())
                if (!w.done && w.child == c && Alive(w)) Step(w);
        }

        static bool Alive(Coroutine c) => !c.owner.destroyed && c.owner.gameObject.activeInHierarchy;

        internal static void Tick(Mode mode)
        {
            foreach (var c in running.ToList())
            {
                if (c.done || !Alive(c)) continue;
                bool ready = false;
                switch (c.mode)
                {
                    case Mode.NextFrame: ready = mode == Mode.NextFrame && c.lastStepFrame < Time.frameCount; break;
                    case Mode.Seconds: ready = mode == Mode.NextFrame && c.lastStepFrame < Time.frameCount && Time.timeD + 1e-5 >= c.resumeAt; break;
                    case Mode.EndOfFrame: ready = mode == Mode.EndOfFrame && c.lastStepFrame <= Time.frameCount; break;
                    case Mode.Fixed: ready = mode == Mode.Fixed; break;
                    case Mode.Async: ready = c.op.isDone; break;
                }
                if (ready) Step(c);
            }
        }

        internal static void Stop(Coroutine c)
        {
            if (c == null) return;
            c.done = true;
            running.Remove(c);
        }
        internal static void Stop(MonoBehaviour owner, string method)
        {
            foreach (var c in running.Where(c => ReferenceEquals(c.owner, owner) && c.method == method).ToList()) Stop(c);
        }
        internal static void Stop(MonoBehaviour owner, IEnumerator routine)
        {
            foreach (var c in running.Where(c => ReferenceEquals(c.owner, owner) && ReferenceEquals(c.routine, routine)).ToList()) Stop(c);
        }
        internal static void StopAll(MonoBehaviour owner)
        {
            foreach (var c in running.Where(c => ReferenceEquals(c.owner, owner)).ToList()) Stop(c);
        }
    }
}
