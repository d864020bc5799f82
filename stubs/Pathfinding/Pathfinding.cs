// Stand-in for the A* Pathfinding package (Pathfinding): there is no navigation graph here, so a
// path is the straight line from its start to its end, and a flee path runs straight away from
// the point to avoid. Seeker delivers the path to its callback on the next frame, as the package
// does when its work ends; a new request cancels the one still pending, whose callbacks never come.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Pathfinding
{
    public delegate void OnPathDelegate(Path p);

    public class Path
    {
        public List<Vector3> vectorPath = new List<Vector3>();
        public bool error;
        public OnPathDelegate callback;
        internal Vector3 start, end;

        internal virtual void Compute()
        {
            vectorPath = new List<Vector3> { start, end };
        }
    }

    public class ABPath : Path
    {
        public static ABPath Construct(Vector3 start, Vector3 end, OnPathDelegate callback = null) =>
            new ABPath { start = start, end = end, callback = callback };
    }

    public class FleePath : Path
    {
        /// <summary>Length is in the package's cost units: 1000 make one world unit.</summary>
        public static FleePath Construct(Vector3 start, Vector3 avoid, int searchLength, OnPathDelegate callback = null)
        {
            var away = start - avoid;
            away.y = 0;
            if (away.sqrMagnitude < 1e-6f) away = Vector3.forward;
            return new FleePath { start = start, end = start + away.normalized * (searchLength / 1000f), callback = callback };
        }
    }

    public class Seeker : MonoBehaviour
    {
        public OnPathDelegate pathCallback;
        Path path;

        public Path StartPath(Vector3 start, Vector3 end) => StartPath(start, end, null);
        public Path StartPath(Vector3 start, Vector3 end, OnPathDelegate callback) => StartPath(ABPath.Construct(start, end), callback);
        public Path StartPath(Path p) => StartPath(p, null);
        public Path StartPath(Path p, OnPathDelegate callback)
        {
            if (callback != null) p.callback = callback;
            path = p;
            p.Compute();
            if (gameObject.activeInHierarchy) StartCoroutine(Deliver(p));
            return p;
        }

        IEnumerator Deliver(Path p)
        {
            yield return null;
            if (p != path) yield break;
            p.callback?.Invoke(p);
            pathCallback?.Invoke(p);
        }
    }
}
