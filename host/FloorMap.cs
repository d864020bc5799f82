// What show prints of a dungeon floor: one character a tile, north up, for the tiles whose map piece
// (the child on the Map layer that MapTileController turns on) is on; 25 x 25 tiles around the
// player, or the whole revealed map while the map camera is on (M).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

namespace Host
{
    static class FloorMap
    {
        public static void Print(TextWriter output)
        {
            var player = Object.FindObjectOfType<PlayerCharacterHandler>();
            var generator = Object.FindObjectOfType<DungeonGenerator>();
            if (player == null || generator == null) return;
            float size = generator.TILE_SIZE;
            (int x, int z) Cell(Vector3 p) => (Mathf.RoundToInt(p.x / size), Mathf.RoundToInt(p.z / size));
            // The tiles whose centres lie in a collider's bounds: more than one for a 2x2 floor or a wide door.
            IEnumerable<(int x, int z)> Cells(Component o)
            {
                if (!(o is Collider shape)) { yield return Cell(o.transform.position); yield break; }
                var b = shape.bounds;
                for (int x = Mathf.CeilToInt(b.min.x / size - 0.1f); x <= Mathf.FloorToInt(b.max.x / size + 0.1f); x++)
                    for (int z = Mathf.CeilToInt(b.min.z / size - 0.1f); z <= Mathf.FloorToInt(b.max.z / size + 0.1f); z++)
                        yield return (x, z);
            }

            var map = new Dictionary<(int x, int z), char>();
            int mapLayer = LayerMask.NameToLayer("Map"), wall = LayerMask.NameToLayer("Wall");
            foreach (var piece in Engine.SceneObjects().Where(g => g.layer == mapLayer && g.activeInHierarchy).ToList())
            {
                var tile = piece.transform.parent;
                char c = tile.gameObject.layer == wall ? '#' : tile.GetComponentInChildren<DungeonKiller>() != null ? '~' : '.';
                foreach (var cell in Cells((Component)tile.GetComponent<Collider>() ?? tile)) map[cell] = c;
            }
            // Doors, chests, pickups and mobs show on tiles already drawn; the player everywhere.
            void Put(Component o, char c)
            {
                foreach (var cell in Cells(o)) if (map.ContainsKey(cell)) map[cell] = c;
            }
            foreach (var d in Object.FindObjectsOfType<GenericDoorBehavior>()) Put(d.doorColliders[0], d.isClosed ? 'D' : 'd');
            foreach (var c in Object.FindObjectsOfType<GenericChestBehavior>()) Put(c, c.isClosed ? 'C' : 'c');
            foreach (var n in Object.FindObjectsOfType<NextLevelDoorBehavior>()) Put(n, n.groundCollider.enabled ? 'N' : 'O');
            foreach (var i in Object.FindObjectsOfType<DropItem>()) Put(i, "$ka"[(int)i.type]);
            foreach (var p in Object.FindObjectsOfType<PowerUpItem>()) if (p.meshObject.activeSelf) Put(p, 'p');
            foreach (var h in Object.FindObjectsOfType<HealthHandler>()) if (!(h is PlayerHealthHandler) && !h.Dead) Put(h, 'm');
            var at = Cell(player.transform.position);
            map[at] = '@';

            bool zoomed = Object.FindObjectOfType<CameraHandler>().mapCameraGO.activeSelf;
            int left = zoomed ? map.Keys.Min(k => k.x) : at.x - 12, right = zoomed ? map.Keys.Max(k => k.x) : at.x + 12;
            int bottom = zoomed ? map.Keys.Min(k => k.z) : at.z - 12, top = zoomed ? map.Keys.Max(k => k.z) : at.z + 12;
            output.WriteLine("map: @ you, m mob, # wall, . floor, ~ hole, D/d door closed/open, C/c chest closed/opened, N/O next-level door closed/open pit, $ gold, k key, a ammo, p power-up");
            output.WriteLine("map: you at x " + at.x + ", y " + at.z + " (tiles, x east, y north); rows y " + top + " to " + bottom + ", columns x " + left + " to " + right);
            for (int z = top; z >= bottom; z--)
                output.WriteLine("|" + new string(Enumerable.Range(left, right - left + 1).Select(x => map.TryGetValue((x, z), out var c) ? c : ' ').ToArray()).TrimEnd());
        }
    }
}
