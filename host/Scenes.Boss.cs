// The boss floors, "Dungeon00Gummy" to "Dungeon02KeeOth": a dungeon floor (Scenes.Dungeon.cs)
// whose generator builds the boss room with its entrance and exit doors (the boss variant of the
// tileset) and puts the boss in it (Resources/Bosses/).
namespace Host
{
    public static partial class Scenes
    {
        static void BossFloor(string tileset, string boss) => Floor.Build(tileset, g =>
        {
            g.tileset = Prefab("Bosses/Tilesets/" + tileset).GetComponent<DungeonTileset>();
            g.bossPrefab = Prefab("Bosses/" + boss);
        });
    }
}
