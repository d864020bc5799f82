// The gameplay tutorial floor, "Dungeon00t": a dungeon floor (Scenes.Dungeon.cs) whose generator
// fills a PremadeDungeon, with StarterGameTutorial and GameTutorialHandler, its guides, and the
// objects that it places from the map (Resources/Tutorial/).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        static partial void AddTutorialScene(Dictionary<string, Action> tables)
        {
            tables["Dungeon00t"] = () => Floor.Build("Dungeon", g => g.gameObject.AddComponent<PremadeDungeon>(),
                () => Add<GameTutorialHandler>("GameTutorialHandler", TutorialObjects, Guides));
        }

        /// <summary>What GameTutorialHandler places, by the index its overlay codes use: the trap chest
        /// (70), the cabinet (71), the step 14 door (72), the next-level door (73), the monster doors
        /// (74, 75) and the step triggers (80-89); and the potion explosion of step 13.</summary>
        static void TutorialObjects(GameTutorialHandler h)
        {
            h.specialTutorialObjects = Array.ConvertAll(new[] { "Trap-Chest", "Pot-Cabinet", "Door", "Next-Level-Door", "Monster-Door", "Step-Trigger" },
                name => Prefab("Tutorial/" + name));
            h.dmgDealerPrefab = Prefab("Tutorial/Potion-Explosion");
        }
    }
}
