// Stand-in for UnityEngine.Resources: a prefab is built from Resources/<path>.json (name, tag,
// layer, components by "type" (or "class") with their field values, children, references by
// path); a material, texture
// or sound that the code asks for is a blank placeholder named after the path.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public static class Resources
    {
        static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        static Dictionary<(string, Type), Object> blanks = new Dictionary<(string, Type), Object>();

        /// <summary>The folder that holds the JSON prefabs.</summary>
        public static string Root = Path.Combine(AppContext.BaseDirectory, "Resources");

        internal static void Reset()
        {
            prefabs = new Dictionary<string, GameObject>();
            blanks = new Dictionary<(string, Type), Object>();
        }

        public static Object Load(string path) => Load(path, typeof(Object));
        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));

        public static Object Load(string path, Type type)
        {
            var prefab = LoadPrefab(path);
            if (prefab != null)
            {
                if (type == typeof(GameObject) || type == typeof(Object)) return prefab;
                if (typeof(Component).IsAssignableFrom(type)) return prefab.GetComponent(type);
            }
            if (type == typeof(GameObject) || type == typeof(Object) || typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
                return null;
            // A path asked for as a concrete asset type, such as a material or sound, gives a
            // blank object of that type named after the path when no JSON prefab exists, or when
            // the prefab exists but the type is not GameObject, Object or a component. The blank
            // is kept per path and type, so repeated loads return the same object. Unity returns
            // null when no asset of that type is at the path.
            if (!blanks.TryGetValue((path, type), out var blank))
            {
                blank = (Object)Activator.CreateInstance(type, true);
                blank.name = path;
                blanks[(path, type)] = blank;
            }
            return blank;
        }

        static GameObject LoadPrefab(string path)
        {
            if (prefabs.TryGetValue(path, out var cached)) return cached;
            var file = Path.Combine(Root, path + ".json");
            GameObject go = null;
            if (File.Exists(file))
            {
                using var doc = JsonDocument.Parse(File.ReadAllText(file), new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true });
                go = PrefabBuilder.Build(doc.RootElement, path);
            }
            prefabs[path] = go;
            return go;
        }
    }

    /// <summary>Builds a GameObject tree (a prefab asset) from its JSON form.</summary>
    internal static class PrefabBuilder
    {
        internal static GameObject Build(JsonElement e, string path)
        {
            var wasAsset = Engine.buildingAsset;
            Engine.buildingAsset = true;
            try
            {
                var refs = new List<Action>();
                var root = BuildObject(e, null, refs, path);
                foreach (var r in refs) r();
                // Every built prefab gets placeholders, so unassigned object references in its
                // components come out as new child objects or blank assets, not null as in a Unity
                // prefab.
                foreach (var g in root.SelfAndDescendants(true).ToList()) Placeholders.Fill(g);
                return root;
            }
            finally { Engine.buildingAsset = wasAsset; }
        }

        static GameObject BuildObject(JsonElement e, Transform parent, List<Action> refs, string path)
        {
            GameObject go;
            if (e.TryGetProperty("prefab", out var basePath))
            {
                var src = (GameObject)Resources.Load(basePath.GetString(), typeof(GameObject));
                if (src == null) throw new FileNotFoundException("prefab " + basePath.GetString() + " (from " + path + ")");
                go = (GameObject)Object.Instantiate(src);
                go.name = src.name;
            }
            else go = new GameObject("GameObject");
            if (parent != null) go.transform.SetParent(parent, false);
            if (e.TryGetProperty("name", out var n)) go.name = n.GetString();
            if (e.TryGetProperty("tag", out var tag)) go.tag = tag.GetString();
            if (e.TryGetProperty("layer", out var layer)) go.layer = layer.ValueKind == JsonValueKind.Number ? layer.GetInt32() : LayerMask.NameToLayer(layer.GetString());
            if (e.TryGetProperty("active", out var active)) go.activeSelfFlag = active.GetBoolean();
            if (e.TryGetProperty("position", out var pos)) go.transform.localPosition = (Vector3)Json.Convert(pos, typeof(Vector3), go, refs);
            if (e.TryGetProperty("rotation", out var rot)) go.transform.localRotation = (Quaternion)Json.Convert(rot, typeof(Quaternion), go, refs);
            if (e.TryGetProperty("scale", out var scale)) go.transform.localScale = (Vector3)Json.Convert(scale, typeof(Vector3), go, refs);
            if (e.TryGetProperty("components", out var comps))
            {
                foreach (var ce in comps.EnumerateArray())
                {
                    // The class is named by "type", or by "class" for a component with a field called type.
                    var classKey = ce.TryGetProperty("class", out _) ? "class" : "type";
                    var typeName = ce.GetProperty(classKey).GetString();
                    var type = TypeFinder.Find(typeName) ?? throw new InvalidDataException("unknown component " + typeName + " in " + path);
                    var c = go.GetComponent(type) is Component existing && existing.GetType() == type ? existing : go.AddComponent(type);
                    Json.Fill(c, ce, go, refs, classKey);
                }
            }
            if (e.TryGetProperty("children", out var children))
                foreach (var ch in children.EnumerateArray()) BuildObject(ch, go.transform, refs, path);
            return go;
        }
    }

    /// <summary>Reads JSON values into fields: numbers, strings, enums (by name or number), vectors and
    /// colours as arrays, arrays, lists, [Serializable] classes, and object references by path
    /// ("#child/path" inside the prefab, "#" for its root, anything else a Resources path).</summary>
    public static class Json
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        internal static void Fill(object target, JsonElement e, GameObject owner, List<Action> refs, string classKey = null)
        {
            foreach (var p in e.EnumerateObject())
            {
                if (p.Name == classKey) continue;
                var t = target.GetType();
                var f = FindField(t, p.Name);
                if (f != null)
                {
                    var value = p.Value;
                    if (typeof(Object).IsAssignableFrom(f.FieldType) && value.ValueKind == JsonValueKind.String)
                        refs.Add(() => f.SetValue(target, Ref(value.GetString(), f.FieldType, owner)));
                    else f.SetValue(target, Convert(value, f.FieldType, owner, refs));
                    continue;
                }
                var prop = FindProperty(t, p.Name) ?? throw new InvalidDataException("no field " + p.Name + " on " + t.Name);
                prop.SetValue(target, Convert(p.Value, prop.PropertyType, owner, refs));
            }
        }

        static FieldInfo FindField(Type t, string name)
        {
            for (; t != null; t = t.BaseType)
            {
                var f = t.GetField(name, Flags | BindingFlags.DeclaredOnly);
                if (f != null) return f;
            }
            return null;
        }

        static PropertyInfo FindProperty(Type t, string name)
        {
            for (; t != null; t = t.BaseType)
            {
                var p = t.GetProperty(name, Flags | BindingFlags.DeclaredOnly);
                if (p != null && p.CanWrite) return p;
            }
            return null;
        }

        static Object Ref(string path, Type type, GameObject owner)
        {
            if (path.StartsWith("#"))
            {
                var root = owner.transform.root;
                var t = path.Length == 1 ? root : root.Find(path.Substring(1));
                if (t == null) throw new InvalidDataException("no object " + path + " under " + root.name);
                return type == typeof(GameObject) || type == typeof(Object) ? t.gameObject : type == typeof(Transform) ? t : t.gameObject.GetComponent(type);
            }
            var loaded = Resources.Load(path, type == typeof(Transform) || typeof(Component).IsAssignableFrom(type) ? typeof(GameObject) : type);
            if (loaded is GameObject g && type != typeof(GameObject) && type != typeof(Object))
                return type == typeof(Transform) ? g.transform : g.GetComponent(type);
            return loaded;
        }

        internal static object Convert(JsonElement e, Type type, GameObject owner, List<Action> refs)
        {
            if (e.ValueKind == JsonValueKind.Null) return null;
            if (type == typeof(string)) return e.ValueKind == JsonValueKind.String ? e.GetString() : e.ToString();
            if (type == typeof(bool)) return e.ValueKind == JsonValueKind.Number ? e.GetInt32() != 0 : e.GetBoolean();
            if (type.IsEnum)
                return e.ValueKind == JsonValueKind.String ? Enum.Parse(type, e.GetString()) : Enum.ToObject(type, e.GetInt32());
            if (type.IsPrimitive) return System.Convert.ChangeType(e.GetDouble(), type, CultureInfo.InvariantCulture);
            if (type == typeof(Vector3) || type == typeof(Vector2) || type == typeof(Color) || type == typeof(Quaternion) || type == typeof(Vector4))
            {
                var f = e.ValueKind == JsonValueKind.Array ? e.EnumerateArray().Select(x => (float)x.GetDouble()).ToArray()
                    : new[] { "x", "y", "z", "w" }.Where(k => e.TryGetProperty(k, out _)).Select(k => (float)e.GetProperty(k).GetDouble()).ToArray();
                float At(int i, float d = 0) => i < f.Length ? f[i] : d;
                if (type == typeof(Vector3)) return new Vector3(At(0), At(1), At(2));
                if (type == typeof(Vector2)) return new Vector2(At(0), At(1));
                if (type == typeof(Vector4)) return new Vector4(At(0), At(1), At(2), At(3));
                if (type == typeof(Color)) return new Color(At(0), At(1), At(2), At(3, 1));
                return f.Length == 4 ? new Quaternion(f[0], f[1], f[2], f[3]) : Quaternion.Euler(At(0), At(1), At(2));
            }
            if (type == typeof(LayerMask))
            {
                if (e.ValueKind == JsonValueKind.Number) return (LayerMask)e.GetInt32();
                int mask = 0;
                foreach (var n in e.EnumerateArray()) mask |= 1 << LayerMask.NameToLayer(n.GetString());
                return (LayerMask)mask;
            }
            if (type.IsArray || Serialized.IsList(type))
            {
                var et = Serialized.ElementType(type);
                var items = e.EnumerateArray().ToList();
                IList list = type.IsArray ? Array.CreateInstance(et, items.Count) : (IList)Activator.CreateInstance(type);
                for (int i = 0; i < items.Count; i++)
                {
                    object v = null;
                    if (typeof(Object).IsAssignableFrom(et) && items[i].ValueKind == JsonValueKind.String)
                    {
                        int index = i; var p = items[i].GetString();
                        refs.Add(() => list[index] = Ref(p, et, owner));
                    }
                    else v = Convert(items[i], et, owner, refs);
                    if (type.IsArray) list[i] = v; else list.Add(v);
                }
                return list;
            }
            if (typeof(Object).IsAssignableFrom(type)) return null;
            var obj = Activator.CreateInstance(type, true);
            Fill(obj, e, owner, refs);
            return obj;
        }
    }
}
