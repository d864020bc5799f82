/*
 * Checks generated dungeon floors through a Play session entered by Play.EnterDungeon. It covers
 * moving, the camera and the map, what show draws, clearing a floor and leaving it, a locked door,
 * the reachability of every room, and the damage rules. Tile coordinates are world x and z divided
 * by the generator's TILE_SIZE and rounded, and the tiles array is indexed [z, x]. At reads a tile
 * back out of show's text, and Reachable floods the walkable tiles from the player's tile for the
 * reachability test.
 */
using System.Linq;
using DarkTonic.MasterAudio;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>A generated floor explored and left through its door, run from the host;
    /// then what they rest on: every room reachable, and damage.</summary>
    public class DungeonTests
    {
        static Play EnterDungeon() => Play.EnterDungeon();

        static PlayerCharacterHandler Player => Play.Player;

        static T Find<T>() where T : Component => Play.Find<T>();

        [Fact]
        public void AFloorIsExploredWithTheCameraFollowingAndTheMapToggled()
        {
            using var play = EnterDungeon();
            Assert.Matches("^Dungeon0[0-2]$", Application.loadedLevelName);
            Assert.Contains("IngameHandler/dungeonFloor/hudTweener/dungeonTitle: Dungeon Floor: [4cd3c8]1[-]", play.WaitFor("dungeonTitle", 3));
            // At the start there is at least one enemy, and every enemy of the floor is alive.
            Assert.True(GlobalVars.totalEnemiesInLevel > 0 && GlobalVars.enemiesAlive == GlobalVars.totalEnemiesInLevel);
            var generator = DungeonGenerator.Instance;
            var start = generator.rooms.Single(r => r.isStartPoint).boundary;
            // The player's world position over TILE_SIZE gives tile coordinates, which must fall
            // within the start room's boundary in x and z.
            var at = Player.transform.position / generator.TILE_SIZE;
            Assert.InRange(at.x, start.LeftTile(), start.RightTile());
            Assert.InRange(at.z, start.BottomTile(), start.TopTile());

            var before = Player.transform.position;
            play.Do("press RightArrow 1");
            var moved = Player.transform.position - before;
            // One second of the right arrow moves more than 2 units along both x and z, so the
            // arrow moves diagonally in world space.
            Assert.True(moved.x > 2 && moved.z > 2, "moved " + moved);
            var rig = Find<CameraHandler>().cameraTransform.position;
            // The camera rig stays over the player in x and z to 3 decimal places.
            Assert.Equal(Player.transform.position.x, rig.x, 3);
            Assert.Equal(Player.transform.position.z, rig.z, 3);
            // Into a wall, then turning along it: the player slides, never into the wall or off the ground.
            play.Do("press RightArrow 6");
            int walls = LayerMask.GetMask("Wall");
            // Touching is tested with a sphere of radius 0.6 one unit up; after the slide a sphere
            // of 0.45 must find no wall, so the player keeps some gap.
            Assert.True(Physics.CheckSphere(Player.transform.position + Vector3.up, 0.6f, walls));
            play.Do("press UpArrow 1", "press LeftArrow 0.5", "press UpArrow 1");
            Assert.False(Physics.CheckSphere(Player.transform.position + Vector3.up, 0.45f, walls));
            Assert.True(Player.GetComponent<PlayerCharacterMover>().Grounded && Player.transform.position.y > 0);

            var map = Find<CameraHandler>().mapCameraGO;
            // M turns the map camera on at a field of view of 60, and the HUD's map button turns
            // it off again.
            play.Do("press M", "wait 0.5");
            Assert.True(map.activeSelf);
            Assert.Equal(60, map.GetComponent<Camera>().fieldOfView);
            play.Do("send IngameHandler MapButton", "wait 0.5");
            Assert.False(map.activeSelf);

            // Enemies sleep until the player comes near.
            var mob = Engine.SceneObjects().First(g => g.GetComponent<MobHealthHandler>() != null && !g.activeSelf);
            // An asleep mob is one whose object is inactive; placed 1.5 units off in x, it is
            // awake within 0.1 s.
            Player.transform.position = mob.transform.position + new Vector3(1.5f, -1, 0);
            play.Do("wait 0.1");
            Assert.True(mob.activeSelf);
        }

        /// <summary>The character that show draws at tile (x, z), on the rows it printed from the top row down and the left column on.</summary>
        static char At(string shown, int top, int left, int x, int z)
        {
            // Only lines starting with '|' are map rows, and a trailing carriage return is dropped
            // so \r\n line ends don't lengthen a row.
            var rows = shown.Split('\n').Where(l => l.StartsWith("|")).Select(l => l.TrimEnd('\r')).ToList();
            // Row top - z holds y = z and character x - left + 1 holds x, the first character
            // being the '|'; anything off the drawn area reads as a space. With top = 30 and left
            // = 8, tile (10, 27) is row 3, character 3.
            return top - z >= 0 && top - z < rows.Count && x - left + 1 < rows[top - z].Length && x >= left ? rows[top - z][x - left + 1] : ' ';
        }

        [Fact]
        public void ShowDrawsTheFloorRevealedAroundThePlayerWithItsMobs()
        {
            using var play = EnterDungeon();
            var g = DungeonGenerator.Instance;
            var start = Player.transform.position;
            var shown = play.Do("press RightArrow 1.5", "show");
            // The player's tile; show is read as reaching 12 tiles above and left of it, so the
            // player sits on row 12, character 13.
            int px = Mathf.RoundToInt(Player.transform.position.x / g.TILE_SIZE), pz = Mathf.RoundToInt(Player.transform.position.z / g.TILE_SIZE);
            Assert.Contains("map: you at x " + px + ", y " + pz + " ", shown);
            Assert.Equal('@', At(shown, pz + 12, px - 12, px, pz));
            for (int x = px - 1; x <= px + 1; x++)
                for (int z = pz - 1; z <= pz + 1; z++)
                    if (x != px || z != pz)
                        Assert.Contains(At(shown, pz + 12, px - 12, x, z).ToString(), (new Tile(g.tiles[z, x].id % 1000).IsWalkable ? "." : "#") + "m$kap");

            // The whole revealed map (M) has nothing of the room farthest away.
            var far = XY.Round(g.rooms.OrderBy(r => XY.Distance(r.boundary.center, new XY(px, pz))).Last().boundary.center);
            shown = play.Do("press M", "wait 0.5", "show");
            // With the whole map shown, its top row and left column are read from show's range
            // line instead of being worked out from the player.
            var range = System.Text.RegularExpressions.Regex.Match(shown, @"rows y (-?\d+) to -?\d+, columns x (-?\d+)");
            Assert.Equal(' ', At(shown, int.Parse(range.Groups[1].Value), int.Parse(range.Groups[2].Value), (int)far.x, (int)far.y));
            play.Do("press M", "wait 0.5");

            // A mob put on the start tile and woken is drawn there; killed, it is gone.
            var mob = Engine.SceneObjects().Select(o => o.GetComponent<MobHealthHandler>()).First(m => m != null);
            // The mob is moved onto the tile the player started from, which the walk has already
            // revealed.
            mob.transform.position = start;
            mob.gameObject.SetActive(true);
            int mx = Mathf.RoundToInt(start.x / g.TILE_SIZE), mz = Mathf.RoundToInt(start.z / g.TILE_SIZE);
            Assert.Equal('m', At(play.Do("wait 0.1", "show"), pz + 12, px - 12, mx, mz));
            mob.TakeDamage(mob.MaxHealth * 10, 0, 2, false);
            Assert.NotEqual('m', At(play.Do("wait 0.1", "show"), pz + 12, px - 12, mx, mz));
        }

        [Fact]
        public void ClearingTheFloorUnlocksTheDoorAndItsPitLeadsToTheNextFloor()
        {
            using var play = EnterDungeon();
            var floor = Application.loadedLevelName;
            var player = Player;
            // Every mob of the floor, asleep or awake, is counted, and that count must match the
            // floor's total.
            var mobs = Engine.SceneObjects().Select(g => g.GetComponent<MobHealthHandler>()).Where(m => m != null).ToList();
            Assert.Equal(GlobalVars.totalEnemiesInLevel, mobs.Count);
            // As if the player had fought each one: it wakes, then takes a deadly blow.
            foreach (var mob in mobs) mob.gameObject.SetActive(true);
            play.Do("wait 0.1");
            foreach (var mob in mobs) mob.TakeDamage(mob.MaxHealth * 10, 0, 2, false);
            Assert.Equal(0, GlobalVars.enemiesAlive);
            Assert.Contains("PopupHandler/popupTitle: Door Unlocked!", play.Do("wait 0.5", "show"));
            // The unlock popup holds the time scale at 0 until OK.
            Assert.Equal(0, Time.timeScale);
            play.Do("send PopupHandler OkButton", "wait 0.5");
            Assert.Equal(1, Time.timeScale);

            var door = Find<NextLevelDoorBehavior>();
            Assert.False(door.isLocked);
            // Three units along the door's up axis and one up, E opens the pit: the door leaves
            // the interactive list and its ground collider is turned off.
            player.transform.position = door.transform.position + door.transform.up * 3 + Vector3.up;
            play.Do("wait 0.5", "press E", "wait 1");
            Assert.Empty(InteractiveObjectsHandler.Instance.interactiveObjects);
            Assert.False(door.groundCollider.enabled);
            // Into the pit aslant, a unit off its middle, over the edge of its side wall.
            var into = door.transform.right - door.transform.up;
            // One second on that arrow, then 2 s for the fall to load the next floor.
            play.Do("press " + Play.ArrowToward(into) + " 1", "wait 2");

            Assert.Matches("^Dungeon0[0-2]$", Application.loadedLevelName);
            Assert.NotEqual(floor, Application.loadedLevelName);
            // The new floor is level 2, 0dd becomes 2 and a 0tpf1 key is written for floor 1.
            Assert.Equal(2, GlobalVars.currentDungeonLevel);
            Assert.Equal(2, PlayerPrefs.GetInt("0dd"));
            Assert.True(PlayerPrefs.HasKey("0tpf1"));
            // The key's last letter comes from the digit at index 8 of the floor just left:
            // Dungeon01 has '1' there, which picks 'j' and the key 0fbj.
            Assert.Equal(1, PlayerPrefs.GetInt("0fb" + "djl"[floor[8] - '0']));
            // The same player object carries on, still under _PlayerHolder, and stands in the new
            // start room.
            Assert.Same(player, Player);
            Assert.Equal("_PlayerHolder", player.transform.parent.name);
            var start = DungeonGenerator.Instance.rooms.Single(r => r.isStartPoint).boundary;
            Assert.InRange(player.transform.position.x / 4, start.LeftTile(), start.RightTile());
        }

        [Fact]
        public void ALockedDoorOpensWithAKeyAndItsTriggerLeadsOn()
        {
            // Floor 1 again, by a slot that has reached floor 6 and once beat floor 1 in a second.
            using var play = new Play(null, Play.Veteran.Concat(new[] { "0dd=int:6", "0tpf1=float:1" }).ToArray());
            play.Do("wait 1", "send SlotSelectionHandler FirstSlot", "wait 1", "send HomeHandler PlayButton", "wait 1",
                "send HomeHandler PreviousButton", "send HomeHandler StartButton", "wait 1");
            // After the previous button the run starts on floor 1.
            Assert.Equal(1, GlobalVars.currentDungeonLevel);
            var door = Find<NextLevelDoorBehavior>();
            var player = Player;
            player.transform.position = door.transform.position + door.transform.up * 4 + Vector3.up;
            play.Do("wait 0.5", "press E", "wait 1");
            // Without a key, E leaves the door locked and plays the locked-door sound.
            Assert.True(door.isLocked);
            Assert.Contains("Trap-Door-Locked", MasterAudio.Played);
            // A key that drops where the player stands is picked up.
            KeyHandler.Instance.keyDropChance = 100;
            KeyHandler.Instance.SpawnKey(player.transform.position);
            Assert.Contains("keysLabel: 1", play.Do("wait 0.1", "show"));
            // E with the key opens the door and uses the key up, so the count is back at 0 and the
            // pit's ground collider is off.
            play.Do("press E", "wait 1");
            Assert.False(door.isLocked);
            Assert.Equal(0, PlayerStats.playerKeys);
            Assert.False(door.groundCollider.enabled);
            // A dash still running as the floor changes is over on the next one.
            play.Do("press Space", "send NextLevelTrigger OnTriggerEnter", "wait 1");
            Assert.Equal(2, GlobalVars.currentDungeonLevel);
            // A deepest floor of 6 is not lowered by reaching 2, and the floor-1 value of 1 set
            // beforehand is kept after this slower pass.
            Assert.Equal(6, PlayerPrefs.GetInt("0dd"));
            Assert.Equal(1, PlayerPrefs.GetFloat("0tpf1"));
            Assert.Same(player, Player);
            Assert.False(player.GetComponent<PlayerSkillHandler>().Dashing);
        }

        /// <summary>The walkable tiles (enemies' marks of 1000 aside) that can be walked to from the player's tile.</summary>
        static bool[,] Reachable(DungeonGenerator g, Vector3 from)
        {
            // Rows run along z and columns along x.
            int rows = g.tiles.GetLength(0), cols = g.tiles.GetLength(1);
            var reached = new bool[rows, cols];
            var queue = new System.Collections.Generic.Queue<(int r, int c)>();
            // The search starts at the player's tile, with the row taken from z and the column
            // from x.
            queue.Enqueue((Mathf.RoundToInt(from.z / g.TILE_SIZE), Mathf.RoundToInt(from.x / g.TILE_SIZE)));
            while (queue.Count > 0)
            {
                var (r, c) = queue.Dequeue();
                // Tiles are checked when taken off the queue, so neighbours are queued without
                // checks and dropped here if out of range, already reached or not walkable. Each
                // tile is marked at most once, so at most four entries per tile are ever queued; a
                // start on a wall leaves everything false.
                if (r < 0 || c < 0 || r >= rows || c >= cols || reached[r, c] || !new Tile(g.tiles[r, c].id % 1000).IsWalkable) continue;
                reached[r, c] = true;
                queue.Enqueue((r + 1, c)); queue.Enqueue((r - 1, c)); queue.Enqueue((r, c + 1)); queue.Enqueue((r, c - 1));
            }
            return reached;
        }

        [Fact]
        public void EveryRoomAndTheDoorOfAGeneratedFloorCanBeReachedFromTheStart()
        {
            using var play = EnterDungeon();
            // The floor entered first is checked, then Dungeon00, 01 and 02 are loaded in turn,
            // four floors in all; null stops the loop after the last.
            foreach (var next in new[] { "Dungeon00", "Dungeon01", "Dungeon02", null })
            {
                var g = DungeonGenerator.Instance;
                var reached = Reachable(g, Player.transform.position);
                // Each floor has at least 5 rooms.
                Assert.True(g.rooms.Count > 4);
                foreach (var room in g.rooms)
                    for (int r = room.boundary.BottomTile(); r <= room.boundary.TopTile(); r++)
                        for (int c = room.boundary.LeftTile(); c <= room.boundary.RightTile(); c++)
                        {
                            // The holes of a hole-maze special room have no floor.
                            if (!new Tile(g.tiles[r, c].id % 1000).IsNotHole) continue;
                            Assert.True(reached[r, c], "room tile " + r + "," + c + " of " + Application.loadedLevelName);
                            // Each has its floor under it.
                            Assert.True(Physics.Raycast(new Vector3(c, 0, r) * g.TILE_SIZE + Vector3.up, Vector3.down, 1.5f, 1 << LayerMask.NameToLayer("Ground")));
                        }
                var door = Find<NextLevelDoorBehavior>().transform.position / g.TILE_SIZE;
                int dr = Mathf.RoundToInt(door.z), dc = Mathf.RoundToInt(door.x);
                bool At(int r, int c) => r >= 0 && c >= 0 && r < reached.GetLength(0) && c < reached.GetLength(1) && reached[r, c];
                // The door's own tile need not be walkable; one of its four neighbours must have
                // been reached.
                Assert.True(At(dr + 1, dc) || At(dr - 1, dc) || At(dr, dc + 1) || At(dr, dc - 1));
                if (next == null) break;
                // The player's position is read again on the next round, on the newly loaded
                // floor.
                Application.LoadLevel(next);
                play.Do("wait 0.1");
            }
        }

        [Fact]
        public void DamageCanBeCriticalIsCutByArmourAndMissesOnEvasion()
        {
            using var play = EnterDungeon();
            var health = Player.GetComponent<HealthHandler>();
            var stats = Player.myAttributes;
            // The player's full health on the first floor is 550.
            Assert.Equal(550, health.MaxHealth);
            // The second argument marks a critical blow and the third is 2 throughout; 50 plain
            // damage comes back as (50, 0).
            Assert.Equal(new Vector2(50, 0), health.TakeDamage(50, 0, 2));
            Assert.Contains("healthLabel: 500/550", play.Do("show"));
            // A critical blow doubles 50 to 100.
            Assert.Equal(100, health.TakeDamage(50, 1, 2).x);
            stats.armor = 0.5f;
            // Armour of 0.5 halves the blow to 25.
            Assert.Equal(25, health.TakeDamage(50, 0, 2).x);
            stats.evasion = 1;
            // Full evasion dodges the blow, returns zero and counts it under 0atd.
            Assert.Equal(Vector2.zero, health.TakeDamage(50, 0, 2));
            Assert.Equal(1, PlayerPrefs.GetInt("0atd"));
            stats.evasion = 0;
            // ApplyEvasion(1) dodges the next blow even with the evasion stat at 0, counted under
            // 0ate.
            health.ApplyEvasion(1);
            Assert.Equal(Vector2.zero, health.TakeDamage(50, 0, 2));
            Assert.Equal(1, PlayerPrefs.GetInt("0ate"));
            // 550 - 50 - 100 - 25 = 375; the two dodged blows took nothing.
            Assert.Equal(375, health.Health);
            var shown = play.Do("show");
            Assert.Contains("healthLabel: 375/550", shown);
            Assert.Contains("/Critical: ~100", shown);
            Assert.Contains("/Debuff: ~Dodged", shown);
        }
    }
}
