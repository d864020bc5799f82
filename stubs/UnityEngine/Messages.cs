// The stand-in engine's message dispatch: magic methods (Awake, Update, OnTriggerEnter, ...) and
// SendMessage are found by reflection, private ones included, most-derived first.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Messages
    {
        static readonly Dictionary<(Type, string), MethodInfo[]> cache = new Dictionary<(Type, string), MethodInfo[]>();
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        static MethodInfo[] Find(Type type, string name)
        {
            if (cache.TryGetValue((type, name), out var found)) return found;
            found = null;
            for (var t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                var ms = t.GetMethods(Flags).Where(m => m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition).ToArray();
                if (ms.Length > 0) { found = ms; break; }
            }
            cache[(type, name)] = found;
            return found;
        }

        internal static bool Has(Type type, string name) => Find(type, name) != null;

        static MethodInfo Pick(MethodInfo[] ms, bool hasArg)
        {
            if (ms == null) return null;
            var want = hasArg ? 1 : 0;
            return ms.FirstOrDefault(m => m.GetParameters().Length == want) ?? ms[0];
        }

        /// <summary>Calls a magic method if the component has it; exceptions are logged, as Unity does.</summary>
        internal static object Call(Component c, string name) => Call(c, name, null, false);
        internal static object Call(Component c, string name, object arg, bool strict = true)
        {
            var m = Pick(Find(c.GetType(), name), arg != null);
            if (m == null) return null;
            if (!strict && m.GetParameters().Length == 0 && arg != null) arg = null;
            return Invoke(c, m, arg);
        }

        static object Invoke(Component c, MethodInfo m, object arg)
        {
            var ps = m.GetParameters();
            object[] args = ps.Length == 0 ? null : new[] { Convert(arg, ps[0].ParameterType) };
            object result;
            try { result = m.Invoke(c, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); return null; }
            catch (ArgumentException e) { Debug.LogError("Failed to call function " + m.Name + " of class " + c.GetType().Name + ": " + e.Message); return null; }
            if (result is IEnumerator routine && c is MonoBehaviour mb) Coroutines.Start(mb, routine, m.Name);
            return result;
        }

        static object Convert(object arg, Type to)
        {
            if (arg is string s && to != typeof(string) && to != typeof(object))
            {
                if (to.IsEnum) return Enum.Parse(to, s);
                return System.Convert.ChangeType(s, to, CultureInfo.InvariantCulture);
            }
            if (arg != null && to.IsPrimitive && arg.GetType() != to && arg is IConvertible)
                return System.Convert.ChangeType(arg, to, CultureInfo.InvariantCulture);
            return arg;
        }

        internal static void Send(GameObject go, string name, object value, SendMessageOptions options)
        {
            bool received = false;
            if (go.activeInHierarchy)
            {
                foreach (var c in go.components.ToList())
                {
                    if (!(c is MonoBehaviour) || c.destroyed) continue;
                    var m = Pick(Find(c.GetType(), name), value != null);
                    if (m == null) continue;
                    received = true;
                    Invoke(c, m, m.GetParameters().Length == 0 ? null : value);
                }
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + name + " has no receiver!");
        }

        /// <summary>Calls the named method for StartCoroutine(string); it must return an IEnumerator.</summary>
        internal static IEnumerator InvokeForCoroutine(MonoBehaviour mb, string name, object value)
        {
            var m = Pick(Find(mb.GetType(), name), value != null);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Debug.LogError("Coroutine '" + name + "' couldn't be started!");
                return null;
            }
            try
            {
                var ps = m.GetParameters();
                return (IEnumerator)m.Invoke(mb, ps.Length == 0 ? null : new[] { Convert(value, ps[0].ParameterType) });
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); return null; }
        }
    }
}
