// The dungeon floors, "Dungeon00" to "Dungeon02" (the dungeon, junkyard and lava tilesets): the
// generator with its tileset, enemy packs and player prefab, the handlers of a run, the camera rig
// that follows the player, and the HUD that IngameHandler drives. The boss floors
// ("Dungeon0NGummy", ...) are these floors with a boss (Scenes.Boss.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        static partial void AddDungeonScenes(Dictionary<string, Action> tables)
        {
            string[] tilesets = { "Dungeon", "Junkyard", "Lava" };
            for (int i = 0; i < tilesets.Length; i++)
            {
                var tileset = tilesets[i];
                tables["Dungeon" + i.ToString("d2")] = () => Floor.Build(tileset);
                foreach (var boss in new[] { "Gummy", "IceKing", "KeeOth" })
                    tables["Dungeon" + i.ToString("d2") + boss] = () => BossFloor(tileset, boss);
            }
        }

        static class Floor
        {
            /// <summary>A floor on the tileset, with no boss: generator sets the generator up further (a
            /// boss floor), and tutorial, when given, makes it the tutorial floor and adds its objects
            /// before the generator.</summary>
            internal static void Build(string tileset, Action<DungeonGenerator> generator = null, Action tutorial = null)
            {
                Action<StarterGame> sounds = s =>
                {
                    s.desiredMusicName = tileset + "-Theme";
                    s.trapDoorSGCreator = Prefab("Trap-Door-SG-Creator");
                    s.powerUpSGCreator = Prefab("PowerUp-SG-Creator");
                    s.keySGCreator = Prefab("Key-SG-Creator");
                    s.goldSGCreator = Prefab("Gold-SG-Creator");
                    s.swooshShortSGCreator = Prefab("Swoosh-Short-SG-Creator");
                    s.swooshMediumCreator = Prefab("Swoosh-Medium-SG-Creator");
                    s.levelUpCreator = Prefab("Level-Up-SG-Creator");
                    s.punchCreator = Prefab("Punch-SG-Creator");
                };
                if (tutorial == null) Add("StarterGame", sounds); else Add<StarterGameTutorial>("StarterGameTutorial", sounds);
                Add<HUDRoot>("HUDRoot");
                Popup();
                Add<IngameHandler>("IngameHandler", h => h.hudTweeners = new GenericHudTweener[1], Hud);
                Add<CameraHandler>("CameraHandler", setup: CameraRig);
                Add<EffectsHandler>("EffectsHandler");
                Add<MatchHandler>("MatchHandler");
                Add<InteractiveObjectsHandler>("InteractiveObjectsHandler");
                Add<PowerUpHandler>("PowerUpHandler", p => p.powerUpPrefab = Prefab("PowerUps/PowerUp-Item"));
                Add<HazardHandler>("HazardHandler");
                Add<GoldDropHandler>("GoldDropHandler", g => g.goldPrefab = Prefab("Drops/Gold"));
                Add<KeyHandler>("KeyHandler", k => k.keyPrefab = Prefab("Drops/Key"));
                Add<AmmoHandler>("AmmoHandler", a => a.ammoPrefab = Prefab("Drops/Ammo"));
                Add<EnemyActivityHandler>("EnemyActivityHandler");
                Add<EnemyGenerator>("EnemyGenerator", g => g.enemyPacks = Prefab("Enemy-Packs").GetComponentsInChildren<EnemyPack>());
                tutorial?.Invoke();
                Add<DungeonGenerator>("DungeonGenerator", g =>
                {
                    g.tileset = Prefab("Tilesets/" + tileset).GetComponent<DungeonTileset>();
                    g.playerPrefab = Prefab("Finn");
                    g.specialRooms = new[] { "Generic-Hole-Maze", "Golden-Hole-Maze", "Monster-Hole-Maze", "Generic-Treasure-Trap" }
                        .Select(r => Prefab("SpecialRooms/" + r)).ToArray();
                }, g =>
                {
                    g.bossPrefab = null;
                    generator?.Invoke(g);
                });
            }

            /// <summary>The main camera looks down at the rig that CameraHandler keeps on the player,
            /// from the side that the arrow keys take as up; the map camera looks straight down.</summary>
            static void CameraRig(CameraHandler c)
            {
                var cam = GameObject.Find("Main Camera").transform;
                cam.parent = c.cameraTransform;
                cam.localPosition = new Vector3(10, 14, -10);
                cam.LookAt(c.cameraTransform.position);
                c.mapCameraGO.AddComponent<Camera>();
                c.mapCameraGO.transform.parent = c.cameraTransform;
                c.mapCameraGO.transform.localPosition = new Vector3(0, 60, 0);
                c.mapCameraGO.transform.localRotation = Quaternion.Euler(90, 0, 0);
            }

            /// <summary>The HUD panel that IngameHandler slides in holds the bars, counters and the
            /// weapon and skill icons, each icon in the holder that IngameHandler moves or hides; the
            /// popups show their texts only while their tweeners have them in.</summary>
            static void Hud(IngameHandler h)
            {
                var panel = h.hudTweeners[0].gameObject;
                Under(panel, h.healthBar, h.healthBarBackground, h.healthLabel, h.expBarLevelLabel, h.expBarSprite,
                    h.goldLabel, h.keysLabel, h.potionLabel, h.potionCooldownSprite, h.charFace);
                Under(Node(panel, "MainWeapon"), h.mainWeaponSprite, h.mainWeaponCooldown);
                Under(Node(panel, "SecondaryWeapon"), h.secondaryWeaponSprite, h.secondaryWeaponCooldown, h.secondaryWeaponAmmo);
                Under(Node(panel, "SpecialSkill"), h.specialSkillSprite, h.specialSkillCooldown);
                Under(panel, h.secondaryArrow.transform, h.secondaryShortcut.transform, h.specialShortcut.transform);
                h.powerUpIconPrefab = Prefab("PowerUps/PowerUp-Icon");
                // What the scene shows until a ranged weapon is found equipped.
                h.secondaryWeaponSprite.spriteName = "-1";
                // The ammo count's colours when it is out and when it is full, and the messages' colour.
                h.outOfAmmoColor = new Color(1, 0.2f, 0.2f);
                h.fullOfAmmoColor = new Color(0.3f, 1, 0.3f);
                h.messageColor = Color.white;

                h.levelUpLabel.AddComponent<UILabel>();
                Under(h.levelUpHolder, h.levelUpLabel.transform, h.levelUpAnimator);

                var floor = h.dungeonFloor;
                Under(floor.hudTweener.gameObject, floor.dungeonTitle);
                var popup = h.powerUpPopup;
                Under(popup.hudTweener.gameObject, popup.popupTitle, popup.popupContent);
                Under(Node(popup.hudTweener.gameObject, "Icon"), popup.popupSprite);

                var gameOver = h.gameOverTweener.gameObject;
                Under(gameOver, h.gameOverLabel, h.gameOverChat.transform);
                Under(Node(gameOver, "Portrait"), h.gameOverSprite);
                TargetButton(gameOver, "ContinueButton", h.gameObject, "FinishGameOver");
                Pause(Child<PauseHandler>(h.pauseTweener, "PauseHandler"));
            }

            /// <summary>The pause panel that PauseButton slides in: the title, and the general and
            /// controls pages that ControlsButton swaps, each page's tweener sliding its parts in and
            /// out (the general page to the left, the controls to the right).</summary>
            static void Pause(PauseHandler p)
            {
                Component[] general = { p.controlsLabel, p.menuLabel, p.resumeLabel, p.musicLabel, p.musicToggle,
                    p.sfxLabel, p.sfxToggle, p.fullscreenLabel, p.fullscreenToggle, p.fullscreenToggleLabel };
                Component[] controls = { p.controlsBack, p.controlsMovement, p.controlsAim, p.controlsAttack,
                    p.controlsSwitch, p.controlsAction, p.controlsSkill, p.controlsPotion, p.controlsMap, p.controlsRoll };
                Under(p.generalContentHud.gameObject, general);
                Under(p.controlsContentHud.gameObject, controls);
                p.generalContentHud.leftCenter = general.Select(c => c.gameObject).ToArray();
                p.controlsContentHud.rightCenter = controls.Select(c => c.gameObject).ToArray();
            }
        }
    }
}
