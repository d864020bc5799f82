// Stand-in for Unity's physics: box, sphere and capsule colliders as world-space boxes and
// spheres; each fixed step a Rigidbody integrates its forces, gravity and drag and stops at solid
// colliders (so nothing falls through the floor), and trigger overlaps send OnTriggerEnter/Stay/Exit
// where one side has a Rigidbody and the two layers meet in the project's collision matrix.
// Raycast, RaycastAll and OverlapSphere honour layer masks. Layers are the project's fixed table.
// A collider that has not moved keeps its bounds, so the many static tiles of a floor cost little.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct LayerMask
    {
        static readonly string[] names = new string[32];
        static LayerMask()
        {
            names[0] = "Default"; names[1] = "TransparentFX"; names[2] = "Ignore Raycast"; names[4] = "Water"; names[5] = "UI";
            names[8] = "Ground"; names[9] = "GroundTargeting"; names[10] = "Player"; names[11] = "Enemy"; names[12] = "Wall";
            names[13] = "BackGUI"; names[14] = "FrontGUI"; names[15] = "GUILayer"; names[16] = "Draggable"; names[17] = "IngameIcons";
            names[18] = "Projectile"; names[19] = "Interactive"; names[20] = "Hole"; names[21] = "Map"; names[22] = "Ghost";
            names[23] = "EnemyActivity"; names[24] = "Boss"; names[25] = "PlayerAttack"; names[26] = "EnemyAttack"; names[27] = "Pickup";
        }

        int mask;
        public int value { get => mask; set => mask = value; }
        public static implicit operator int(LayerMask m) => m.mask;
        public static implicit operator LayerMask(int i) => new LayerMask { mask = i };
        public static int NameToLayer(string name) => Array.IndexOf(names, name);
        public static int GetMask(params string[] layerNames) => layerNames.Aggregate(0, (m, n) => NameToLayer(n) >= 0 ? m | 1 << NameToLayer(n) : m);
    }

    public struct Bounds
    {
        public Vector3 center, extents;
        public Bounds(Vector3 center, Vector3 size) { this.center = center; extents = size * 0.5f; }
        public Vector3 size => extents * 2;
        public Vector3 min => center - extents;
        public Vector3 max => center + extents;
        public bool Contains(Vector3 p) => p.x >= min.x && p.x <= max.x && p.y >= min.y && p.y <= max.y && p.z >= min.z && p.z <= max.z;
        public bool Intersects(Bounds b) =>
            min.x <= b.max.x && max.x >= b.min.x && min.y <= b.max.y && max.y >= b.min.y && min.z <= b.max.z && max.z >= b.min.z;
        public Vector3 ClosestPoint(Vector3 p) =>
            new Vector3(Mathf.Clamp(p.x, min.x, max.x), Mathf.Clamp(p.y, min.y, max.y), Mathf.Clamp(p.z, min.z, max.z));
    }

    public abstract class Collider : Behaviour
    {
        public bool isTrigger;
        public Rigidbody attachedRigidbody => gameObject.GetComponentInParent<Rigidbody>();
        public abstract Bounds bounds { get; }
        /// <summary>A sphere collider's world centre and radius; other shapes give a negative radius.</summary>
        internal virtual float SphereRadius(out Vector3 centre) { centre = CachedBounds().center; return -1; }
        internal bool Live => !destroyed && gameObject != null && enabled && gameObject.activeInHierarchy;

        /// <summary>Every collider made since the engine's last reset, so queries need not walk the scene.</summary>
        internal static List<Collider> all = new List<Collider>();
        protected Collider() { all.Add(this); }

        // The body found for the cached pose, and the number of bodies made when it was found.
        Rigidbody cachedBody;
        int cachedBodies = -1;

        /// <summary>attachedRigidbody, looked up again only when the collider or an ancestor has
        /// moved or been reparented, or a body has been made or destroyed since.</summary>
        internal Rigidbody CachedBody()
        {
            CachedBounds();
            if (cachedBodies != Rigidbody.made || (cachedBody is object && cachedBody.destroyed))
            {
                cachedBody = attachedRigidbody;
                cachedBodies = Rigidbody.made;
            }
            return cachedBody;
        }

        /// <summary>The shape's centre and size parameters, for the bounds cache.</summary>
        internal abstract (Vector3, Vector3) ShapeKey { get; }

        // The last bounds and the poses (own and ancestors') and shape they came from: a collider
        // that has not moved, like a dungeon tile, is not measured again.
        Bounds cachedBounds;
        (Vector3, Vector3) cachedShape;
        readonly List<(Transform t, Vector3 p, Quaternion r, Vector3 s)> cachedChain = new List<(Transform, Vector3, Quaternion, Vector3)>();

        internal Bounds CachedBounds()
        {
            int i = 0;
            bool same = cachedChain.Count > 0 && Same(cachedShape, ShapeKey);
            for (var t = transform; same && t != null; t = t.parent, i++)
                same = i < cachedChain.Count && cachedChain[i].t == t && Same(cachedChain[i].p, t.localPosition)
                    && Same(cachedChain[i].r, t.localRotation) && Same(cachedChain[i].s, t.localScale);
            if (same && i == cachedChain.Count) return cachedBounds;
            cachedChain.Clear();
            cachedBodies = -1;
            for (var t = transform; t != null; t = t.parent) cachedChain.Add((t, t.localPosition, t.localRotation, t.localScale));
            cachedShape = ShapeKey;
            return cachedBounds = bounds;
        }

        static bool Same(Vector3 a, Vector3 b) => a.x == b.x && a.y == b.y && a.z == b.z;
        static bool Same(Quaternion a, Quaternion b) => a.x == b.x && a.y == b.y && a.z == b.z && a.w == b.w;
        static bool Same((Vector3, Vector3) a, (Vector3, Vector3) b) => Same(a.Item1, b.Item1) && Same(a.Item2, b.Item2);

        internal static Bounds BoxBounds(Transform t, Vector3 center, Vector3 size)
        {
            var c = t.TransformPoint(center);
            var s = t.lossyScale;
            var e = new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), Math.Abs(size.z * s.z)) * 0.5f;
            var r = t.rotation;
            Vector3 ax = r * Vector3.right, ay = r * Vector3.up, az = r * Vector3.forward;
            var w = new Vector3(
                Math.Abs(ax.x) * e.x + Math.Abs(ay.x) * e.y + Math.Abs(az.x) * e.z,
                Math.Abs(ax.y) * e.x + Math.Abs(ay.y) * e.y + Math.Abs(az.y) * e.z,
                Math.Abs(ax.z) * e.x + Math.Abs(ay.z) * e.y + Math.Abs(az.z) * e.z);
            return new Bounds(c, w * 2);
        }

        /// <summary>
        /// A box or capsule is tested as its world axis-aligned box, and only spheres are tested by
        /// true distance. So a rotated box, or a capsule near a corner of its box, can overlap here
        /// where Unity's oriented box or rounded capsule would miss.
        /// </summary>
        internal bool Overlaps(Collider o)
        {
            float ra = SphereRadius(out var ca), rb = o.SphereRadius(out var cb);
            if (ra >= 0 && rb >= 0) return (ca - cb).sqrMagnitude <= (ra + rb) * (ra + rb);
            if (ra >= 0) return (o.CachedBounds().ClosestPoint(ca) - ca).sqrMagnitude <= ra * ra;
            if (rb >= 0) return (CachedBounds().ClosestPoint(cb) - cb).sqrMagnitude <= rb * rb;
            return CachedBounds().Intersects(o.CachedBounds());
        }

    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
        public override Bounds bounds => BoxBounds(transform, center, size);
        internal override (Vector3, Vector3) ShapeKey => (center, size);
    }

    public class SphereCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;
        public override Bounds bounds
        {
            get { var r = SphereRadius(out var c); return new Bounds(c, Vector3.one * r * 2); }
        }
        internal override (Vector3, Vector3) ShapeKey => (center, new Vector3(radius, 0, 0));
        internal override float SphereRadius(out Vector3 c)
        {
            c = transform.TransformPoint(center);
            var s = transform.lossyScale;
            return radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
        }
    }

    public class CapsuleCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;
        public float height = 2;
        public int direction = 1;
        internal override (Vector3, Vector3) ShapeKey => (center, new Vector3(radius, height, direction));
        public override Bounds bounds
        {
            get
            {
                // Round about its axis: the two end spheres' centres, grown by the radius, so turning
                // about the axis does not widen it.
                var s = transform.lossyScale;
                // Scales the radius by the largest of all three scale components, where Unity uses
                // only the two across the capsule's direction. With direction 1 and lossyScale (1,
                // 3, 1), the radius of 0.5 becomes 1.5 here but stays 0.5 in Unity.
                float r = radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
                var half = Vector3.zero;
                half[direction] = Math.Max(height * 0.5f - radius, 0);
                Vector3 a = transform.TransformPoint(center + half), b = transform.TransformPoint(center - half);
                return new Bounds((a + b) * 0.5f, new Vector3(Math.Abs(a.x - b.x), Math.Abs(a.y - b.y), Math.Abs(a.z - b.z)) + Vector3.one * r * 2);
            }
        }
    }

    public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

    /// <summary>
    /// Holds no angular state: there is no angularVelocity, inertia or constraints. Forces and Step
    /// change only velocity and position, so a body never turns, unlike Unity's Rigidbody.
    /// </summary>
    public class Rigidbody : Component
    {
        /// <summary>Every body made since the engine's last reset.</summary>
        internal static List<Rigidbody> all = new List<Rigidbody>();
        internal static int made;
        public Rigidbody() { all.Add(this); made++; }

        public Vector3 velocity;
        public float mass = 1;
        public float drag;
        public bool useGravity = true;
        public bool isKinematic;
        internal Vector3 pendingVelocityChange;

        public Vector3 position { get => transform.position; set => transform.position = value; }
        public Quaternion rotation { get => transform.rotation; set => transform.rotation = value; }

        public void AddForce(Vector3 force) => AddForce(force, ForceMode.Force);
        public void AddForce(Vector3 force, ForceMode mode)
        {
            if (isKinematic) return;
            switch (mode)
            {
                case ForceMode.Force: pendingVelocityChange += force / mass * Time.fixedDeltaTime; break;
                case ForceMode.Acceleration: pendingVelocityChange += force * Time.fixedDeltaTime; break;
                case ForceMode.Impulse: pendingVelocityChange += force / mass; break;
                default: pendingVelocityChange += force; break;
            }
        }
        public void AddRelativeForce(Vector3 force, ForceMode mode) => AddForce(transform.rotation * force, mode);
    }

    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Collider collider { get; set; }
        public Transform transform => collider != null ? collider.transform : null;
        public Rigidbody rigidbody => collider != null ? collider.attachedRigidbody : null;
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
        public const int DefaultRaycastLayers = ~4;
        const int AllLayers = ~0;
        static Dictionary<(Collider, Collider), bool> touching = new Dictionary<(Collider, Collider), bool>();
        static readonly HashSet<(int, int)> ignoredLayers = new HashSet<(int, int)>();

        /// <summary>The project's layer collision matrix: each layer listed meets only the layers
        /// given with it (the interaction triggers only the player; the enemy-activity triggers
        /// only each other; attacks only their targets and walls). Every other pair of layers meets.</summary>
        static readonly (string layer, string[] meets)[] matrix =
        {
            ("Interactive", new[] { "Player" }),
            ("EnemyActivity", new[] { "EnemyActivity" }),
            ("PlayerAttack", new[] { "Enemy", "Boss", "Wall" }),
            ("EnemyAttack", new[] { "Player", "Wall" }),
            ("Pickup", new[] { "Ground", "Wall" }), // the solid bodies of pickups
        };

        static Physics() { Reset(); }

        internal static void Reset()
        {
            touching = new Dictionary<(Collider, Collider), bool>();
            Collider.all = new List<Collider>();
            Rigidbody.all = new List<Rigidbody>();
            ignoredLayers.Clear();
            foreach (var (layer, meets) in matrix)
                for (int b = 0; b < 32; b++)
                    if (!meets.Any(m => LayerMask.NameToLayer(m) == b)) IgnoreLayerCollision(LayerMask.NameToLayer(layer), b);
        }

        public static void IgnoreLayerCollision(int a, int b, bool ignore = true)
        {
            if (ignore) { ignoredLayers.Add((a, b)); ignoredLayers.Add((b, a)); }
            else { ignoredLayers.Remove((a, b)); ignoredLayers.Remove((b, a)); }
        }

        /// <summary>The live colliders on the layers of the mask.</summary>
        static List<Collider> Colliders(int mask = AllLayers)
        {
            var live = new List<Collider>();
            foreach (var c in Collider.all)
                if (!c.destroyed && c.gameObject != null && (mask & (1 << c.gameObject.layer)) != 0 && c.Live) live.Add(c);
            return live;
        }

        /// <summary>A live collider as one fixed step sees it; body is null for a static collider.</summary>
        sealed class Shape
        {
            public Collider c;
            public Rigidbody body;
            public int layer;
            public bool trigger;
            public Bounds b;
        }

        internal static void Step(float dt)
        {
            Collider.all.RemoveAll(c => c.destroyed);
            var shapes = Colliders().Select(c => new Shape { c = c, body = c.CachedBody(), layer = c.gameObject.layer, trigger = c.isTrigger, b = c.CachedBounds() }).ToList();
            var solids = shapes.Where(s => !s.trigger).ToList();
            Rigidbody.all.RemoveAll(r => r.destroyed);
            foreach (var body in Rigidbody.all.Where(r => r.gameObject != null && r.gameObject.activeInHierarchy).ToList())
                if (!body.destroyed && !body.isKinematic) Integrate(body, dt, solids);
            foreach (var s in shapes)
                if (s.body != null) s.b = s.c.CachedBounds();
            Triggers(shapes);
        }

        /// <summary>
        /// Moves one axis at a time, x then y then z. A move that meets a solid is undone whole and
        /// that velocity component is set to 0, with no bounce or friction. A body therefore stops
        /// up to one step's move short of the surface, and other bodies block it rather than being
        /// pushed whatever their mass. No OnCollisionEnter, OnCollisionStay or OnCollisionExit
        /// message is sent, unlike Unity.
        /// </summary>
        static void Integrate(Rigidbody b, float dt, List<Shape> solids)
        {
            var v = b.velocity + b.pendingVelocityChange;
            b.pendingVelocityChange = Vector3.zero;
            if (b.useGravity) v += gravity * dt;
            v *= Mathf.Clamp01(1 - b.drag * dt);
            var own = b.gameObject.GetComponentsInChildren<Collider>().Where(c => c.Live && !c.isTrigger).ToList();
            var others = new List<Collider>();
            if (own.Count > 0)
            {
                // Only the solids within this step's reach: the body's bounds grown by its move.
                var reach = own[0].CachedBounds();
                foreach (var o in own) reach = Union(reach, o.CachedBounds());
                reach.extents += new Vector3(Math.Abs(v.x), Math.Abs(v.y), Math.Abs(v.z)) * dt + Vector3.one * 0.1f;
                foreach (var s in solids)
                    if (s.body != b && (s.body == null ? s.b : s.c.CachedBounds()).Intersects(reach) && !own.Contains(s.c)
                        && !own.Any(o => ignoredLayers.Contains((o.gameObject.layer, s.layer))))
                        others.Add(s.c);
            }
            for (int axis = 0; axis < 3; axis++)
            {
                float d = v[axis] * dt;
                if (d == 0) continue;
                var before = Blocking(own, others, axis);
                var p = b.transform.position;
                p[axis] += d;
                b.transform.position = p;
                // A move is undone when it meets a new solid or goes on toward one it already overlaps.
                if (Blocking(own, others, axis).Any(s => !before.Contains(s) || Math.Sign(d) == Math.Sign(s.CachedBounds().center[axis] - p[axis])))
                {
                    p[axis] -= d;
                    b.transform.position = p;
                    v[axis] = 0;
                }
            }
            b.velocity = v;
        }

        static Bounds Union(Bounds a, Bounds b)
        {
            var min = new Vector3(Math.Min(a.min.x, b.min.x), Math.Min(a.min.y, b.min.y), Math.Min(a.min.z, b.min.z));
            var max = new Vector3(Math.Max(a.max.x, b.max.x), Math.Max(a.max.y, b.max.y), Math.Max(a.max.z, b.max.z));
            return new Bounds((min + max) * 0.5f, max - min);
        }

        /// <summary>The solids the body's colliders overlap; for an up or down move, a capsule is
        /// held only by solids under its centre, so one standing on an edge falls off it.</summary>
        static HashSet<Collider> Blocking(List<Collider> own, List<Collider> others, int axis)
        {
            var set = new HashSet<Collider>();
            foreach (var o in own)
            {
                var ob = o.CachedBounds();
                foreach (var s in others)
                    if (ob.Intersects(s.CachedBounds()) && o.Overlaps(s)
                        && (axis != 1 || !(o is CapsuleCollider) || s.CachedBounds().Contains(new Vector3(ob.center.x, s.CachedBounds().center.y, ob.center.z)))) set.Add(s);
            }
            return set;
        }

        /// <summary>Trigger contacts, as Unity reports them: a trigger and another collider that
        /// overlap, on layers that meet, at least one of them on a Rigidbody (two static colliders
        /// never touch). Static colliders are only paired with moving ones.</summary>
        static void Triggers(List<Shape> shapes)
        {
            var now = new Dictionary<(Collider, Collider), bool>();
            var movers = shapes.Where(s => s.body != null).ToList();
            var statics = shapes.Where(s => s.body == null).OrderBy(s => s.b.min.x).ToList();
            float widest = statics.Count == 0 ? 0 : statics.Max(s => s.b.size.x);
            var staticMins = statics.Select(s => s.b.min.x).ToList();
            for (int i = 0; i < movers.Count; i++)
            {
                var a = movers[i];
                for (int j = i + 1; j < movers.Count; j++) Pair(a, movers[j], now);
                int k = staticMins.BinarySearch(a.b.min.x - widest);
                for (k = k < 0 ? ~k : k; k > 0 && staticMins[k - 1] >= a.b.min.x - widest; k--) { }
                for (; k < statics.Count && statics[k].b.min.x <= a.b.max.x; k++) Pair(a, statics[k], now);
            }
            foreach (var key in now.Keys)
                Notify(key, touching.ContainsKey(key) ? "OnTriggerStay" : "OnTriggerEnter");
            foreach (var key in touching.Keys)
                if (!now.ContainsKey(key) && key.Item1.Live && key.Item2.Live) Notify(key, "OnTriggerExit");
            touching = now;
        }

        static void Pair(Shape a, Shape c, Dictionary<(Collider, Collider), bool> now)
        {
            if (!a.trigger && !c.trigger) return;
            if (ignoredLayers.Contains((a.layer, c.layer))) return;
            if (a.c.gameObject == c.c.gameObject || (a.body != null && a.body == c.body)) return;
            if (!a.b.Intersects(c.b) || !a.c.Overlaps(c.c)) return;
            var key = a.c.GetInstanceID() < c.c.GetInstanceID() ? (a.c, c.c) : (c.c, a.c);
            now[key] = true;
        }

        static void Notify((Collider a, Collider b) pair, string message)
        {
            Deliver(pair.a, pair.b, message);
            Deliver(pair.b, pair.a, message);
        }

        static void Deliver(Collider self, Collider other, string message)
        {
            if (!self.Live || !other.Live) return;
            Messages.Send(self.gameObject, message, other, SendMessageOptions.DontRequireReceiver);
            var body = self.attachedRigidbody;
            if (body != null && body.gameObject != self.gameObject && self.Live && other.Live)
                Messages.Send(body.gameObject, message, other, SendMessageOptions.DontRequireReceiver);
        }

        // ------------------------------------------------------------------ queries

        static IEnumerable<RaycastHit> Hits(Ray ray, float maxDistance, int mask)
        {
            foreach (var c in Colliders(mask))
            {
                float r = c.SphereRadius(out var centre);
                float t;
                Vector3 normal;
                // An origin inside a sphere gives t = 0 (RaySphere when q <= 0), and one inside a
                // box keeps tmin at 0 with a zero normal. So a ray that starts inside a collider
                // hits it at distance 0 here, whereas Unity's raycasts do not detect colliders
                // that contain their origin.
                if (r >= 0 ? RaySphere(ray, centre, r, out t, out normal) : RayBox(ray, c.CachedBounds(), out t, out normal))
                    if (t <= maxDistance) yield return new RaycastHit { point = ray.GetPoint(t), normal = normal, distance = t, collider = c };
            }
        }

        static bool RaySphere(Ray ray, Vector3 c, float r, out float t, out Vector3 normal)
        {
            var oc = ray.origin - c;
            float b = Vector3.Dot(oc, ray.direction), q = oc.sqrMagnitude - r * r, disc = b * b - q;
            t = 0; normal = Vector3.zero;
            if (disc < 0) return false;
            t = -b - Mathf.Sqrt(disc);
            if (t < 0) t = q <= 0 ? 0 : -b + Mathf.Sqrt(disc);
            if (t < 0) return false;
            normal = (ray.GetPoint(t) - c).normalized;
            return true;
        }

        static bool RayBox(Ray ray, Bounds b, out float t, out Vector3 normal)
        {
            float tmin = 0, tmax = float.PositiveInfinity;
            int hitAxis = -1; float sign = 0;
            t = 0; normal = Vector3.zero;
            for (int i = 0; i < 3; i++)
            {
                float o = ray.origin[i], d = ray.direction[i], lo = b.min[i], hi = b.max[i];
                // A ray along a face, within float rounding of it, still hits.
                if (Math.Abs(d) < 1e-8f) { if (o < lo - 1e-5f || o > hi + 1e-5f) return false; continue; }
                float t1 = (lo - o) / d, t2 = (hi - o) / d;
                float s = -1;
                if (t1 > t2) { (t1, t2) = (t2, t1); s = 1; }
                if (t1 > tmin) { tmin = t1; hitAxis = i; sign = s; }
                tmax = Math.Min(tmax, t2);
                if (tmin > tmax) return false;
            }
            t = tmin;
            if (hitAxis >= 0) normal[hitAxis] = sign;
            return true;
        }

        public static bool Raycast(Ray ray, out RaycastHit hit) => Raycast(ray, out hit, float.PositiveInfinity, DefaultRaycastLayers);
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance) => Raycast(ray, out hit, maxDistance, DefaultRaycastLayers);
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, int layerMask)
        {
            hit = default;
            bool any = false;
            foreach (var h in Hits(ray, maxDistance, layerMask))
                if (!any || h.distance < hit.distance) { hit = h; any = true; }
            return any;
        }
        public static bool Raycast(Ray ray, float maxDistance, int layerMask) => Raycast(ray, out _, maxDistance, layerMask);
        public static bool Raycast(Vector3 origin, Vector3 direction) => Raycast(new Ray(origin, direction), out _, float.PositiveInfinity, DefaultRaycastLayers);
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance) => Raycast(new Ray(origin, direction), out _, maxDistance, DefaultRaycastLayers);
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask) => Raycast(new Ray(origin, direction), out _, maxDistance, layerMask);
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit) => Raycast(new Ray(origin, direction), out hit, float.PositiveInfinity, DefaultRaycastLayers);
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance) => Raycast(new Ray(origin, direction), out hit, maxDistance, DefaultRaycastLayers);
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance, int layerMask) => Raycast(new Ray(origin, direction), out hit, maxDistance, layerMask);
        public static RaycastHit[] RaycastAll(Ray ray) => RaycastAll(ray, float.PositiveInfinity, DefaultRaycastLayers);
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance) => RaycastAll(ray, maxDistance, DefaultRaycastLayers);
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask) => Hits(ray, maxDistance, layerMask).ToArray();
        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance, int layerMask) => RaycastAll(new Ray(origin, direction), maxDistance, layerMask);

        public static Collider[] OverlapSphere(Vector3 position, float radius) => OverlapSphere(position, radius, AllLayers);
        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask) =>
            Colliders(layerMask).Where(c => Touches(c, position, radius)).ToArray();

        static bool Touches(Collider c, Vector3 p, float r)
        {
            float cr = c.SphereRadius(out var cc);
            if (cr >= 0) return (cc - p).sqrMagnitude <= (cr + r) * (cr + r);
            return (c.CachedBounds().ClosestPoint(p) - p).sqrMagnitude <= r * r;
        }

        public static bool CheckSphere(Vector3 position, float radius, int layerMask = DefaultRaycastLayers) => OverlapSphere(position, radius, layerMask).Length > 0;
    }
}
