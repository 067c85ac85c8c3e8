// Stand-in for Unity's MonoBehaviour and its coroutines (Coroutine, WaitForSeconds), with Player,
// the frame loop that Unity runs and the host drives here. Lifecycle methods (Awake, Start,
// OnDisable) are found by name on the script's class and its base classes, private ones included.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        bool awoken;

        internal void Awaken()
        {
            if (awoken)
                return;
            awoken = true;
            Call("Awake");
            Player.pendingStarts.Add(this);
        }

        internal void Disabled()
        {
            if (!awoken)
                return;
            Call("OnDisable");
            Player.StopCoroutines(this);
        }

        internal void Call(string method)
        {
            for (Type type = GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                MethodInfo found = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
                if (found != null)
                {
                    found.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
                    return;
                }
            }
        }

        /// <summary>
        /// Runs the routine at once up to its first yield; Player resumes it once its wait is over.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(this, routine);
            coroutine.Step();
            if (!coroutine.isDone)
                Player.coroutines.Add(coroutine);
            return coroutine;
        }
    }

    public class Coroutine
    {
        internal readonly MonoBehaviour owner;
        readonly IEnumerator routine;
        Func<bool> waitIsOver;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        int yieldFrame;

        internal bool isDone { get; private set; }

        internal bool Ready => Player.frame > yieldFrame && waitIsOver();

        internal void Step()
        {
            if (!routine.MoveNext())
            {
                isDone = true;
                return;
            }
            yieldFrame = Player.frame;
            switch (routine.Current)
            {
                case WaitForSeconds wait:
                    double until = Player.time + wait.seconds;
                    waitIsOver = () => Player.time >= until;
                    break;
                case Coroutine other:
                    waitIsOver = () => other.isDone;
                    break;
                case AsyncOperation operation:
                    waitIsOver = () => operation.isDone;
                    break;
                default:
                    waitIsOver = () => true;
                    break;
            }
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
    }

    /// <summary>
    /// The frame loop. Unity runs it; here the host calls RunFrame.
    /// </summary>
    public static class Player
    {
        internal static readonly List<MonoBehaviour> pendingStarts = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static int frame;
        internal static double time;

        public static int coroutineCount => coroutines.Count;

        /// <summary>
        /// One frame of the given length: the clock moves on, pending Starts run, then every
        /// coroutine whose wait is over resumes.
        /// </summary>
        public static void RunFrame(float seconds)
        {
            frame++;
            time += seconds;
            foreach (MonoBehaviour behaviour in pendingStarts.ToList())
            {
                if (behaviour.gameObject.activeInHierarchy && pendingStarts.Remove(behaviour))
                    behaviour.Call("Start");
            }
            foreach (Coroutine coroutine in coroutines.ToList())
            {
                if (coroutines.Contains(coroutine) && coroutine.Ready)
                    coroutine.Step();
            }
            coroutines.RemoveAll(coroutine => coroutine.isDone);
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            coroutines.RemoveAll(coroutine => coroutine.owner == owner);
        }
    }
}
