// The stand-in engine's view of Unity serialization: which fields a scene or prefab keeps, how
// Instantiate copies them (references inside the copied tree point at the copies), and the blank
// placeholders that stand for what the missing scenes and prefabs would have referenced.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class TypeFinder
    {
        static readonly Dictionary<string, Type> cache = new Dictionary<string, Type>();

        internal static Type Find(string name)
        {
            if (cache.TryGetValue(name, out var t)) return t;
            t = AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => !a.IsDynamic)
                .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(x => x != null); } })
                .Where(x => x.Name == name || x.FullName == name)
                .OrderBy(x => typeof(Component).IsAssignableFrom(x) ? 0 : 1)
                .FirstOrDefault();
            cache[name] = t;
            return t;
        }
    }

    internal static class Serialized
    {
        static readonly Dictionary<Type, FieldInfo[]> cache = new Dictionary<Type, FieldInfo[]>();

        /// <summary>Public fields not marked NonSerialized, and [SerializeField] private ones, base classes included.</summary>
        internal static FieldInfo[] Fields(Type type)
        {
            if (cache.TryGetValue(type, out var fs)) return fs;
            var list = new List<FieldInfo>();
            for (var t = type; t != null && t != typeof(object) && t != typeof(Object) && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsNotSerialized) continue;
                    if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                    if (typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                    // Unity does not serialize multidimensional arrays.
                    if (f.FieldType.IsArray && f.FieldType.GetArrayRank() > 1) continue;
                    list.Add(f);
                }
            }
            fs = list.ToArray();
            cache[type] = fs;
            return fs;
        }

        internal static bool IsSerializableClass(Type t) =>
            !t.IsPrimitive && !t.IsEnum && t != typeof(string) && !typeof(Object).IsAssignableFrom(t)
            && t.GetCustomAttribute<SerializableAttribute>() != null && !t.IsArray && !t.IsGenericType;

        internal static bool IsList(Type t) => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);

        internal static Type ElementType(Type t) => t.IsArray ? t.GetElementType() : IsList(t) ? t.GetGenericArguments()[0] : null;
    }

    internal static class Cloner
    {
        internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is GameObject || original is Component)
            {
                var source = original as GameObject ?? ((Component)original).gameObject;
                var map = new Dictionary<Object, Object>();
                var copy = CloneTree(source, null, map);
                foreach (var pair in map.ToList())
                    if (pair.Key is Component c && !(c is Transform)) CopyFields(c, (Component)pair.Value, map);
                copy.name = source.name + "(Clone)";
                if (position.HasValue) copy.transform.position = position.Value;
                if (rotation.HasValue) copy.transform.rotation = rotation.Value;
                if (copy.activeSelf) Engine.Activate(copy);
                return original is GameObject ? copy : map[original];
            }
            var clone = original.CloneAsset();
            clone.name = original.name + "(Clone)";
            return clone;
        }

        static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name) { tag = src.tag, layer = src.layer };
            go.activeSelfFlag = src.activeSelfFlag;
            map[src] = go;
            map[src.transform] = go.transform;
            if (parent != null) go.transform.SetParent(parent, false);
            go.transform.localPosition = src.transform.localPosition;
            go.transform.localRotation = src.transform.localRotation;
            go.transform.localScale = src.transform.localScale;
            foreach (var c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                var nc = (Component)Activator.CreateInstance(c.GetType(), true);
                nc.Attach(go);
                nc.placeholdersFilled = true;
                go.components.Add(nc);
                if (c is Behaviour b) ((Behaviour)nc).SetEnabledSilently(b.enabled);
                map[c] = nc;
            }
            foreach (var child in src.transform.children.ToList())
                CloneTree(child.gameObject, go.transform, map);
            return go;
        }

        internal static void CopyFields(object from, object to, Dictionary<Object, Object> map, int depth = 0)
        {
            foreach (var f in Serialized.Fields(from.GetType()))
                f.SetValue(to, CopyValue(f.GetValue(from), f.FieldType, map, depth));
            if (from is ICloneState cs) cs.CopyStateTo(to, map);
        }

        static object CopyValue(object v, Type type, Dictionary<Object, Object> map, int depth)
        {
            if (v == null) return null;
            if (v is Object o) return map.TryGetValue(o, out var m) ? m : o;
            var vt = v.GetType();
            if (vt.IsValueType || v is string) return v;
            if (depth > 10) return null;
            if (v is Array arr)
            {
                var et = vt.GetElementType();
                var na = Array.CreateInstance(et, arr.Length);
                for (int i = 0; i < arr.Length; i++) na.SetValue(CopyValue(arr.GetValue(i), et, map, depth + 1), i);
                return na;
            }
            if (Serialized.IsList(vt))
            {
                var nl = (IList)Activator.CreateInstance(vt);
                foreach (var e in (IList)v) nl.Add(CopyValue(e, Serialized.ElementType(vt), map, depth + 1));
                return nl;
            }
            if (Serialized.IsSerializableClass(vt))
            {
                var n = Activator.CreateInstance(vt, true);
                CopyFields(v, n, map, depth + 1);
                return n;
            }
            // A field of a type no branch here handles, such as a dictionary, is set to null in
            // the copy. Unity does not serialize such a field and leaves it as the new object's
            // field initializers set it.
            return null;
        }
    }

    /// <summary>Stand-in components whose state lives in properties copy it themselves on Instantiate.</summary>
    internal interface ICloneState { void CopyStateTo(object target, Dictionary<Object, Object> map); }

    internal static class Placeholders
    {
        /// <summary>
        /// Gives a built object what Unity serialization would: empty arrays, lists and strings
        /// instead of null, new [Serializable] data, and a blank placeholder for each null reference.
        /// </summary>
        internal static void Fill(GameObject go) => Fill(go, 0);

        static void Fill(GameObject go, int depth)
        {
            foreach (var c in go.components.ToList())
                if (!c.placeholdersFilled && (c is MonoBehaviour || c.GetType().Assembly != typeof(Object).Assembly))
                {
                    c.placeholdersFilled = true;
                    FillObject(c, go, depth, new HashSet<Type> { c.GetType() });
                }
        }

        static void FillObject(object target, GameObject owner, int depth, HashSet<Type> path)
        {
            foreach (var f in Serialized.Fields(target.GetType()))
            {
                var ft = f.FieldType;
                var v = f.GetValue(target);
                if (typeof(Object).IsAssignableFrom(ft))
                {
                    if (v == null || (v is Object o && o.destroyed)) f.SetValue(target, Make(ft, f.Name, owner, depth, path));
                }
                else if (ft == typeof(string))
                {
                    if (v == null) f.SetValue(target, "");
                }
                else if (ft.IsArray)
                {
                    var et = ft.GetElementType();
                    if (v == null) { f.SetValue(target, Array.CreateInstance(et, 0)); continue; }
                    var arr = (Array)v;
                    for (int i = 0; i < arr.Length; i++) arr.SetValue(FillElement(arr.GetValue(i), et, f.Name + "[" + i + "]", owner, depth, path), i);
                }
                else if (Serialized.IsList(ft))
                {
                    // Unity keeps a List<T> field as it keeps a T[] one.
                    if (v == null) { f.SetValue(target, Activator.CreateInstance(ft)); continue; }
                    var list = (IList)v;
                    for (int i = 0; i < list.Count; i++) list[i] = FillElement(list[i], Serialized.ElementType(ft), f.Name + "[" + i + "]", owner, depth, path);
                }
                else if (Serialized.IsSerializableClass(ft) && depth < 6)
                {
                    if (v == null) { v = Activator.CreateInstance(ft, true); f.SetValue(target, v); }
                    if (!path.Contains(ft)) FillObject(v, owner, depth + 1, new HashSet<Type>(path) { ft });
                }
            }
        }

        static object FillElement(object v, Type et, string name, GameObject owner, int depth, HashSet<Type> path)
        {
            if (typeof(Object).IsAssignableFrom(et))
                return v == null ? Make(et, name, owner, depth, path) : v;
            if (Serialized.IsSerializableClass(et) && depth < 6)
            {
                v ??= Activator.CreateInstance(et, true);
                if (!path.Contains(et)) FillObject(v, owner, depth + 1, new HashSet<Type>(path) { et });
            }
            return v;
        }

        static Object Make(Type type, string name, GameObject owner, int depth, HashSet<Type> path)
        {
            if (depth > 4) return null;
            // A placeholder GameObject, Transform or component is a new child of the owner. It
            // therefore counts among the owner's children and is found by Transform.Find, which a
            // Unity object with an unassigned reference would not have.
            if (type == typeof(GameObject) || type == typeof(Object))
                return Child(owner, name);
            if (type == typeof(Transform))
                return Child(owner, name).transform;
            if (typeof(Component).IsAssignableFrom(type))
            {
                var concrete = Concrete(type);
                if (concrete == null || path.Contains(concrete)) return null;
                var go = Child(owner, name);
                var c = go.GetComponent(concrete) ?? go.AddComponent(concrete);
                if (c is MonoBehaviour || c.GetType().Assembly != typeof(Object).Assembly)
                {
                    c.placeholdersFilled = true;
                    FillObject(c, go, depth + 1, new HashSet<Type>(path) { concrete });
                }
                return c;
            }
            if (type.IsAbstract) return null;
            var asset = (Object)Activator.CreateInstance(type, true);
            asset.name = name;
            return asset;
        }

        static Type Concrete(Type t)
        {
            if (!t.IsAbstract) return t;
            if (t == typeof(Collider)) return typeof(BoxCollider);
            if (t == typeof(Renderer)) return typeof(MeshRenderer);
            return null;
        }

        static GameObject Child(GameObject owner, string name)
        {
            var go = new GameObject(name) { layer = owner.layer };
            go.isAsset = owner.isAsset;
            go.transform.SetParent(owner.transform, false);
            return go;
        }
    }
}
