// The stand-in engine's runtime: the registry of scene objects, the lifecycle (Awake, OnEnable,
// Start, the updates, OnDisable, OnDestroy), the frame loop with scaled time, deferred Destroy,
// Invoke, and scene loading by build order. The host registers the scenes and drives the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>Engine parts (Animator, ParticleSystem, ...) that advance each frame like scripts.</summary>
    internal interface IFrameUpdate { void FrameUpdate(float deltaTime); }

    public static class Engine
    {
        static List<GameObject> objects = new List<GameObject>();
        static List<Component> pendingStart = new List<Component>();
        static List<Object> destroyQueue = new List<Object>();
        static List<(Object obj, double time)> delayedDestroy = new List<(Object, double)>();
        static List<InvokeEntry> invokes = new List<InvokeEntry>();
        static int buildDepth;
        internal static bool buildingAsset;
        static int? pendingLevel;
        static List<AsyncOperation> pendingOps = new List<AsyncOperation>();

        /// <summary>The scenes in build order; index 0 is the first scene.</summary>
        public static List<string> BuildOrder { get; } = new List<string>();
        /// <summary>Builds the named scene's objects; called while Awake is held back.</summary>
        public static Action<string> SceneBuilder;
        /// <summary>Every log line (Debug.Log and the engine's own messages).</summary>
        public static Action<LogType, string> Log = (t, m) => Console.WriteLine(m);
        /// <summary>Called after a scene has loaded, with its name.</summary>
        public static Action<string> SceneLoaded;

        public static int LoadedLevel { get; private set; } = -1;
        public static string LoadedLevelName => LoadedLevel >= 0 && LoadedLevel < BuildOrder.Count ? BuildOrder[LoadedLevel] : "";
        /// <summary>
        /// Every frame lasts exactly this long, so deltaTime never varies; Unity measures each
        /// frame's real duration, which differs from frame to frame.
        /// </summary>
        public const float FrameTime = 1f / 60f;

        internal struct InvokeEntry { public MonoBehaviour target; public string method; public double time; public float repeat; }

        /// <summary>Forgets every object and all state, for a fresh start.</summary>
        public static void Reset()
        {
            objects = new List<GameObject>();
            pendingStart = new List<Component>();
            destroyQueue = new List<Object>();
            delayedDestroy = new List<(Object, double)>();
            invokes = new List<InvokeEntry>();
            pendingOps = new List<AsyncOperation>();
            pendingLevel = null;
            buildDepth = 0;
            buildingAsset = false;
            LoadedLevel = -1;
            Coroutines.Reset();
            Time.Reset();
            Input.Reset();
            Physics.Reset();
            Renderer.all = new List<Renderer>();
            Resources.Reset();
        }

        internal static void Register(GameObject go)
        {
            go.sceneOrder = objects.Count;
            objects.Add(go);
        }

        /// <summary>Live scene objects (not prefab assets), in creation order.</summary>
        public static IEnumerable<GameObject> SceneObjects()
        {
            var list = objects;
            for (int i = 0; i < list.Count; i++)
            {
                var g = list[i];
                if (!g.destroyed && !g.isAsset) yield return g;
            }
        }

        public static IEnumerable<GameObject> Roots() => SceneObjects().Where(g => g.transform.parent == null);

        // ------------------------------------------------------------------ building

        /// <summary>Creates objects without waking them; Awake/OnEnable run when the outermost build ends.</summary>
        public static void Build(Action build)
        {
            var before = objects.Count;
            buildDepth++;
            try { build(); }
            finally { buildDepth--; }
            if (buildDepth == 0) WakeCreatedSince(before);
        }

        internal static bool Building => buildDepth > 0;

        /// <summary>Gives an object built by the host its serialized defaults and blank placeholders now (Awake still waits).</summary>
        public static void FillPlaceholders(GameObject go) => Placeholders.Fill(go);

        static void WakeCreatedSince(int index)
        {
            var created = objects.Skip(index).Where(g => !g.destroyed && !g.isAsset).ToList();
            foreach (var g in created) Placeholders.Fill(g);
            // Every object active when the scene is built wakes, even if an Awake before it
            // deactivates its parent; it is enabled only if it is still active then.
            foreach (var g in created.Where(g => g.activeInHierarchy).ToList())
                foreach (var c in g.components.ToList())
                {
                    if (c.destroyed) continue;
                    if (!c.awoken) { c.awoken = true; Messages.Call(c, "Awake"); }
                    if (g.activeInHierarchy) Wake(c);
                }
        }

        internal static void ComponentAdded(Component c)
        {
            if (Building || c.gameObject.isAsset) return;
            if (c.gameObject.activeInHierarchy) Wake(c);
        }

        // ------------------------------------------------------------------ lifecycle

        internal static void Activate(GameObject go)
        {
            if (Building || go.isAsset) return;
            ActivateTree(go);
        }

        static void ActivateTree(GameObject go)
        {
            foreach (var c in go.components.ToList())
            {
                if (!go.activeInHierarchy) return;
                if (!c.destroyed) Wake(c);
            }
            foreach (var child in go.transform.children.ToList())
                if (child.gameObject.activeSelf && go.activeInHierarchy) ActivateTree(child.gameObject);
        }

        static void Wake(Component c)
        {
            if (!c.awoken)
            {
                c.awoken = true;
                Messages.Call(c, "Awake");
            }
            if (c is Behaviour b && b.enabled && !c.onEnableCalled && !c.destroyed && c.gameObject.activeInHierarchy)
            {
                c.onEnableCalled = true;
                Messages.Call(c, "OnEnable");
                if (!c.started) pendingStart.Add(c);
            }
        }

        internal static void Deactivate(GameObject go)
        {
            if (go.isAsset) return;
            DeactivateTree(go, true);
        }

        static void DeactivateTree(GameObject go, bool root)
        {
            if (!root && !go.activeSelf) return;
            foreach (var c in go.components.ToList()) Disable(c);
            foreach (var child in go.transform.children.ToList()) DeactivateTree(child.gameObject, false);
        }

        static void Disable(Component c)
        {
            if (c is MonoBehaviour mb) Coroutines.StopAll(mb);
            if (c.onEnableCalled)
            {
                c.onEnableCalled = false;
                Messages.Call(c, "OnDisable");
            }
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (Building || b.gameObject == null || !b.awoken || !b.gameObject.activeInHierarchy) return;
            if (b.enabled) Wake(b);
            else if (b.onEnableCalled)
            {
                b.onEnableCalled = false;
                Messages.Call(b, "OnDisable");
            }
        }

        static void RunPendingStarts()
        {
            while (pendingStart.Count > 0)
            {
                var list = pendingStart;
                pendingStart = new List<Component>();
                foreach (var c in list)
                {
                    if (c.started || c.destroyed || !(c is Behaviour b) || !b.enabled || !c.gameObject.activeInHierarchy) continue;
                    c.started = true;
                    Messages.Call(c, "Start");
                }
            }
        }

        static List<Component> Running()
        {
            var list = new List<Component>();
            foreach (var g in SceneObjects())
                if (g.activeInHierarchy)
                    foreach (var c in g.components)
                        if (c is Behaviour b && b.enabled && c.started && !c.destroyed) list.Add(c);
            return list;
        }

        static void CallAll(List<Component> list, string method)
        {
            foreach (var c in list)
                if (!c.destroyed && ((Behaviour)c).enabled && c.gameObject.activeInHierarchy && Messages.Has(c.GetType(), method))
                    Messages.Call(c, method);
        }

        // ------------------------------------------------------------------ destroy

        internal static void Destroy(Object obj, float t)
        {
            if (obj is null) return;
            if (t > 0) delayedDestroy.Add((obj, Time.timeD + t));
            else if (!destroyQueue.Contains(obj)) destroyQueue.Add(obj);
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj is null || obj.destroyed) return;
            if (obj is GameObject go)
            {
                if (go.activeInHierarchy) DeactivateTree(go, true);
                DestroyTree(go);
                go.transform.parent?.children.Remove(go.transform);
            }
            else if (obj is Transform)
            {
                Debug.LogError("Destroying the transform component is not permitted; destroy the GameObject instead.");
            }
            else if (obj is Component c)
            {
                if (c.gameObject.activeInHierarchy) Disable(c);
                if (c.awoken) Messages.Call(c, "OnDestroy");
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                CancelInvoke(c as MonoBehaviour, null);
            }
            else obj.destroyed = true;
        }

        static void DestroyTree(GameObject go)
        {
            foreach (var c in go.components.ToList())
            {
                if (c is MonoBehaviour mb) { Coroutines.StopAll(mb); CancelInvoke(mb, null); }
                if (c.awoken) Messages.Call(c, "OnDestroy");
                c.destroyed = true;
            }
            go.destroyed = true;
            foreach (var child in go.transform.children.ToList()) DestroyTree(child.gameObject);
        }

        static void ProcessDestroys()
        {
            for (int i = delayedDestroy.Count - 1; i >= 0; i--)
                if (delayedDestroy[i].time <= Time.timeD)
                {
                    destroyQueue.Add(delayedDestroy[i].obj);
                    delayedDestroy.RemoveAt(i);
                }
            while (destroyQueue.Count > 0)
            {
                var list = destroyQueue;
                destroyQueue = new List<Object>();
                foreach (var o in list) DestroyNow(o);
            }
            if (objects.Count > 256 && objects.Count(o => o.destroyed) > objects.Count / 2)
            {
                objects = objects.Where(o => !o.destroyed).ToList();
                for (int i = 0; i < objects.Count; i++) objects[i].sceneOrder = i;
            }
        }

        // ------------------------------------------------------------------ invoke

        internal static void Invoke(MonoBehaviour mb, string method, float time, float repeat) =>
            invokes.Add(new InvokeEntry { target = mb, method = method, time = Time.timeD + time, repeat = repeat });

        internal static void CancelInvoke(MonoBehaviour mb, string method)
        {
            if (mb is null) return;
            invokes.RemoveAll(e => ReferenceEquals(e.target, mb) && (method == null || e.method == method));
        }

        internal static bool IsInvoking(MonoBehaviour mb, string method) =>
            invokes.Any(e => ReferenceEquals(e.target, mb) && e.method == method);

        static void RunInvokes()
        {
            foreach (var e in invokes.ToList())
            {
                if (e.time > Time.timeD || !invokes.Contains(e)) continue;
                invokes.Remove(e);
                if (e.target.destroyed) continue;
                if (e.repeat > 0) invokes.Add(new InvokeEntry { target = e.target, method = e.method, time = e.time + e.repeat, repeat = e.repeat });
                if (e.target.isActiveAndEnabled || e.repeat <= 0) Messages.Call(e.target, e.method);
            }
        }

        // ------------------------------------------------------------------ frames

        /// <summary>Runs one frame of 1/60 s.</summary>
        public static void Frame()
        {
            Time.BeginFrame(FrameTime);
            Input.BeginFrame();
            RunPendingStarts();

            Time.fixedAccumulator += Time.deltaTime;
            while (Time.fixedAccumulator >= Time.fixedDeltaTime - 1e-6f)
            {
                Time.fixedAccumulator -= Time.fixedDeltaTime;
                Time.inFixedStep = true;
                CallAll(Running(), "FixedUpdate");
                Physics.Step(Time.fixedDeltaTime);
                Time.inFixedStep = false;
                Coroutines.Tick(Coroutines.Mode.Fixed);
                RunPendingStarts();
            }

            RunPendingStarts();
            var running = Running();
            CallAll(running, "Update");
            foreach (var c in running)
                if (c is IFrameUpdate f && !c.destroyed && ((Behaviour)c).isActiveAndEnabled) f.FrameUpdate(Time.deltaTime);
            RunInvokes();
            Coroutines.Tick(Coroutines.Mode.NextFrame);
            CallAll(Running(), "LateUpdate");
            Renderer.SendVisibility();
            Coroutines.Tick(Coroutines.Mode.EndOfFrame);
            // Destroys are carried out here only after the end-of-frame coroutines have run; Unity
            // carries them out after the update loop but before rendering, so in Unity a
            // WaitForEndOfFrame coroutine already sees those objects gone.
            ProcessDestroys();
            if (pendingLevel.HasValue)
            {
                var level = pendingLevel.Value;
                pendingLevel = null;
                LoadLevelNow(level);
            }
            Input.EndFrame();
        }

        /// <summary>Runs frames for that many seconds of real (unscaled) time.</summary>
        public static void RunSeconds(float seconds)
        {
            int frames = Math.Max(1, (int)Math.Round(seconds / FrameTime));
            for (int i = 0; i < frames; i++) Frame();
        }

        // ------------------------------------------------------------------ scenes

        internal static int LevelIndex(string name) => BuildOrder.IndexOf(name);

        internal static AsyncOperation RequestLoad(int index)
        {
            if (index < 0 || index >= BuildOrder.Count)
            {
                Debug.LogError("Level couldn't be loaded because it has not been added to the build settings.");
                return new AsyncOperation { isDone = true };
            }
            pendingLevel = index;
            var op = new AsyncOperation();
            pendingOps.Add(op);
            return op;
        }

        /// <summary>Destroys every root not kept by DontDestroyOnLoad, builds the scene and sends OnLevelWasLoaded.</summary>
        public static void LoadLevelNow(int index)
        {
            foreach (var root in Roots().ToList())
                if (!root.keptOnLoad) DestroyNow(root);
            destroyQueue.RemoveAll(o => o.destroyed);
            LoadedLevel = index;
            Time.levelLoadTime = Time.timeD;
            var name = BuildOrder[index];
            Log(LogType.Log, "scene: " + name);
            Build(() => SceneBuilder?.Invoke(name));
            foreach (var g in SceneObjects().ToList())
                if (g.activeInHierarchy)
                    foreach (var c in g.components.ToList())
                        if (c is MonoBehaviour && !c.destroyed && c.gameObject.activeInHierarchy) Messages.Call(c, "OnLevelWasLoaded", index, false);
            foreach (var op in pendingOps) op.isDone = true;
            pendingOps.Clear();
            Coroutines.Tick(Coroutines.Mode.Async);
            SceneLoaded?.Invoke(name);
        }

        public static void LoadLevelNow(string name) => LoadLevelNow(LevelIndex(name));

        /// <summary>OnApplicationQuit to every object, then PlayerPrefs saved.</summary>
        public static void Quit()
        {
            foreach (var g in SceneObjects().ToList())
                foreach (var c in g.components.ToList())
                    if (c is MonoBehaviour && !c.destroyed) Messages.Call(c, "OnApplicationQuit");
            PlayerPrefs.Save();
        }
    }
}
