// Stand-in for UnityEngine.Object: names, the Unity null rule (a destroyed object equals null),
// Instantiate (deep copy of a GameObject tree), Destroy at the end of the frame,
// DontDestroyOnLoad and the FindObjectOfType searches.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        static int nextId = 1;
        int id = nextId++;
        internal bool destroyed;
        string objName = "";

        public string name { get => objName; set => objName = value ?? ""; }
        public int GetInstanceID() => id;
        internal Object CloneAsset()
        {
            var copy = (Object)MemberwiseClone();
            copy.id = nextId++;
            return copy;
        }

        static bool IsNull(Object o) => o is null || o.destroyed;

        public static implicit operator bool(Object o) => !IsNull(o);
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => o is Object obj ? this == obj : o == null && IsNull(this);
        public override int GetHashCode() => id;
        /// <summary>
        /// Gives the name alone, whereas Unity's Object.ToString adds the type in parentheses, as
        /// in "Cube (UnityEngine.GameObject)".
        /// </summary>
        public override string ToString() => name;

        public static Object Instantiate(Object original) => Cloner.Instantiate(original, null, null);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Cloner.Instantiate(original, position, rotation);
        public static T Instantiate<T>(T original) where T : Object => (T)Cloner.Instantiate(original, null, null);

        public static void Destroy(Object obj) => Engine.Destroy(obj, 0);
        public static void Destroy(Object obj, float t) => Engine.Destroy(obj, t);
        public static void DontDestroyOnLoad(Object obj)
        {
            var go = obj as GameObject ?? (obj as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.keptOnLoad = true;
        }

        public static Object FindObjectOfType(Type type) => FindObjectsOfType(type).FirstOrDefault();
        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
        public static Object[] FindObjectsOfType(Type type)
        {
            if (type == typeof(GameObject))
                return Engine.SceneObjects().Where(g => g.activeInHierarchy).ToArray<Object>();
            var found = new List<Object>();
            foreach (var go in Engine.SceneObjects())
                if (go.activeInHierarchy)
                    foreach (var c in go.components)
                        if (!c.destroyed && type.IsInstanceOfType(c)) found.Add(c);
            return found.ToArray();
        }
        public static T[] FindObjectsOfType<T>() where T : Object => FindObjectsOfType(typeof(T)).Cast<T>().ToArray();
    }
}
