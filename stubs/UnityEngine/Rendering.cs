// Stand-ins for the parts of Unity that draw, play sound or animate: cameras with the
// screen/world conversions, renderers (told when they come into or leave the main camera's view),
// materials and textures, particles, lights, line renderers, audio, the legacy Animation and the
// settings classes. Nothing is drawn or heard; they keep the values the scripts set.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        /// <summary>Kept in PlayerPrefs under the key the standalone player uses, so it lasts to the next run.</summary>
        public static bool fullScreen
        {
            get => PlayerPrefs.GetInt("Screenmanager Is Fullscreen mode", 1) == 1;
            set => PlayerPrefs.SetInt("Screenmanager Is Fullscreen mode", value ? 1 : 0);
        }
    }

    public enum CursorMode { Auto, ForceSoftware }
    public static class Cursor
    {
        public static Texture2D current { get; private set; }
        public static bool visible { get; set; } = true;
        /// <summary>
        /// The hotspot and mode are ignored here; Unity uses them to place and draw the cursor.
        /// </summary>
        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode mode) { current = texture; }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
        public float orthographicSize = 5;
        public bool orthographic;
        public float depth;
        public Color backgroundColor;
        public Rect rect = new Rect(0, 0, 1, 1);

        public static Camera main
        {
            get
            {
                foreach (var g in Engine.SceneObjects())
                    if (g.tag == "MainCamera" && g.activeInHierarchy && g.GetComponent<Camera>() is Camera c && c.enabled) return c;
                return null;
            }
        }

        float HalfHeight => orthographic ? orthographicSize : (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2) * 10;

        /// <summary>A ray from the camera through the screen point; the screen maps to a plane 10 units ahead.</summary>
        public Ray ScreenPointToRay(Vector3 p)
        {
            var w = ScreenToWorldPoint(new Vector3(p.x, p.y, 10));
            return orthographic ? new Ray(w - transform.forward * 10, transform.forward) : new Ray(transform.position, w - transform.position);
        }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float hh = HalfHeight, hw = hh * Screen.width / Screen.height;
            // x and y are scaled for a plane 10 units ahead, whatever p.z is; in Unity a
            // perspective camera widens them with the distance p.z.
            float x = (p.x / Screen.width * 2 - 1) * hw, y = (p.y / Screen.height * 2 - 1) * hh;
            return transform.position + transform.rotation * new Vector3(x, y, p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 w)
        {
            var local = Quaternion.Inverse(transform.rotation) * (w - transform.position);
            float hh = HalfHeight, hw = hh * Screen.width / Screen.height;
            // No division by depth is done here, unlike Unity's perspective projection, so points
            // farther off do not move toward the screen centre.
            return new Vector3((local.x / hw + 1) / 2 * Screen.width, (local.y / hh + 1) / 2 * Screen.height, local.z);
        }

        public Vector3 WorldToViewportPoint(Vector3 w)
        {
            var s = WorldToScreenPoint(w);
            return new Vector3(s.x / Screen.width, s.y / Screen.height, s.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 v) => ScreenToWorldPoint(new Vector3(v.x * Screen.width, v.y * Screen.height, v.z));
    }

    public class Shader : Object
    {
        /// <summary>
        /// An unknown name still gives a new Shader here, while Unity's Shader.Find gives null.
        /// </summary>
        public static Shader Find(string name) => new Shader { name = name };
    }

    public class Texture : Object
    {
        public int width { get; set; } = 1;
        public int height { get; set; } = 1;
    }

    public class Texture2D : Texture
    {
        public Texture2D() { }
        public Texture2D(int w, int h) { width = w; height = h; }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> props = new Dictionary<string, object>();
        public Material() { }
        /// <summary>
        /// Only name, color, main texture and shader are copied; floats and offsets set on the
        /// source are not, while Unity's copy keeps every property.
        /// </summary>
        public Material(Material source) { name = source.name; color = source.color; mainTexture = source.mainTexture; shader = source.shader; }
        public Color color { get; set; } = Color.white;
        public Texture mainTexture { get; set; }
        public Vector2 mainTextureOffset { get; set; }
        public Shader shader { get; set; }
        public void SetTextureOffset(string prop, Vector2 offset) { if (prop == "_MainTex") mainTextureOffset = offset; props[prop + ".offset"] = offset; }
        public void SetFloat(string prop, float f) => props[prop] = f;
        public float GetFloat(string prop) => props.TryGetValue(prop, out var v) ? (float)v : 0;
    }

    public class Mesh : Object { }
    public class Sprite : Object { }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material sharedMaterial;
        public Material[] sharedMaterials = new Material[0];

        /// <summary>Like Unity, the first read gives this renderer its own copy of the shared material.</summary>
        public Material material
        {
            get
            {
                if (sharedMaterial == null) sharedMaterial = new Material { name = name };
                else if (!ownsMaterial) sharedMaterial = new Material(sharedMaterial) { name = sharedMaterial.name + " (Instance)" };
                ownsMaterial = true;
                return sharedMaterial;
            }
            set { sharedMaterial = value; ownsMaterial = false; }
        }
        bool ownsMaterial;
        public Material[] materials { get => sharedMaterials.Length > 0 ? sharedMaterials : new[] { material }; set => sharedMaterials = value; }
        /// <summary>
        /// The size is the lossy scale, not the mesh's extent as in Unity.
        /// </summary>
        public Bounds bounds => new Bounds(transform.position, transform.lossyScale);
        bool inView;
        /// <summary>Every renderer made since the engine's last reset, so the view check need not walk the scene.</summary>
        internal static List<Renderer> all = new List<Renderer>();
        public Renderer() { all.Add(this); }

        /// <summary>Sends OnBecameVisible or OnBecameInvisible to each object whose renderer comes into or leaves
        /// the main camera's view: the area around the point on the ground (y = 0) that the camera looks at, as
        /// wide and high as the camera sees at that distance.</summary>
        internal static void SendVisibility()
        {
            all.RemoveAll(r => r.destroyed);
            var cam = Camera.main;
            if (cam == null) return;
            var t = cam.transform;
            var toCamera = Quaternion.Inverse(t.rotation);
            float hh = (float)Math.Tan(cam.fieldOfView * Mathf.Deg2Rad / 2) * t.position.y / -t.forward.y, hw = hh * Screen.width / Screen.height;
            for (int i = 0; i < all.Count; i++)
            {
                var r = all[i];
                var p = toCamera * (r.transform.position - t.position);
                bool seen = r.enabled && r.gameObject.activeInHierarchy && Math.Abs(p.x) <= hw && Math.Abs(p.y) <= hh;
                if (seen == r.inView) continue;
                r.inView = seen;
                r.gameObject.SendMessage(seen ? "OnBecameVisible" : "OnBecameInvisible", SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    public class MeshRenderer : Renderer { }

    public class LineRenderer : Renderer
    {
        public readonly List<Vector3> positions = new List<Vector3>();
        public void SetVertexCount(int n) { while (positions.Count < n) positions.Add(Vector3.zero); if (positions.Count > n) positions.RemoveRange(n, positions.Count - n); }
        public void SetPosition(int i, Vector3 p) { SetVertexCount(Math.Max(positions.Count, i + 1)); positions[i] = p; }
    }

    public class Light : Behaviour
    {
        public float intensity = 1;
        public float range = 10;
        public Color color = Color.white;
    }

    public class ParticleSystem : Component
    {
        public bool playOnAwake = true;
        public bool loop = true;
        public float duration = 1;
        public bool enableEmission = true;
        bool playing;
        public bool isPlaying => playing;
        /// <summary>
        /// A fixed count of 1 while playing, not a real particle count.
        /// </summary>
        public int particleCount => playing ? 1 : 0;
        public void Play() => Play(true);
        public void Play(bool withChildren) { playing = true; if (withChildren) foreach (var p in Children()) p.playing = true; }
        public void Stop() => Stop(true);
        public void Stop(bool withChildren) { playing = false; if (withChildren) foreach (var p in Children()) p.playing = false; }
        public void Pause() { playing = false; }
        /// <summary>
        /// Both Clear overloads do nothing here; Unity removes the live particles.
        /// </summary>
        public void Clear() { }
        public void Clear(bool withChildren) { }
        public bool IsAlive() => playing;
        public bool IsAlive(bool withChildren) => playing || (withChildren && Children().Any(p => p.playing));
        IEnumerable<ParticleSystem> Children() => gameObject.GetComponentsInChildren<ParticleSystem>(true).Where(p => p != this);
    }

    public class AudioClip : Object
    {
        public float length { get; set; } = 1;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool loop, mute, playOnAwake = true;
        public AudioRolloffMode rolloffMode;
        public float maxDistance = 500;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true until Stop or Pause; in Unity it turns false when a clip that does
        /// not loop ends.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void Pause() { isPlaying = false; }
        public void PlayOneShot(AudioClip c) { }
        public void PlayOneShot(AudioClip c, float volumeScale) { }
    }

    public enum AudioRolloffMode { Logarithmic, Linear, Custom }

    /// <summary>The legacy Animation component: it keeps what is playing.</summary>
    public class Animation : Behaviour
    {
        public string playing { get; private set; }
        public bool isPlaying => playing != null;
        /// <summary>
        /// This always succeeds; Unity plays the component's default clip and returns false when
        /// there is none.
        /// </summary>
        public bool Play() { playing = "default"; return true; }
        public bool Play(string clip) { playing = clip; return true; }
        public void CrossFade(string clip) { playing = clip; }
        public void Stop() { playing = null; }
        public void Stop(string clip) { if (playing == clip) playing = null; }
    }

    public static class RenderSettings
    {
        public static bool fog { get; set; }
    }

    // Inspector attributes.
    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    /// <summary>
    /// The limits are dropped here; Unity's RangeAttribute keeps them in its min and max fields.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)] public sealed class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string h) { } }
    [AttributeUsage(AttributeTargets.Field)] public sealed class TooltipAttribute : Attribute { public TooltipAttribute(string t) { } }
    [AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menu) { } }
    [AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type type;
        public RequireComponent(Type t) { type = t; }
    }
}
