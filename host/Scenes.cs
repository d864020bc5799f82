// The scene table: the build order that the code assumes, and for each scene the objects that its
// scripts need, with blank placeholders for what they refer to. One small table per scene, not
// authored scene files.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        public static readonly string[] BuildOrder =
        {
            // MissionsHandler runs missions at index 2 before the missions tutorial has run, and
            // that tutorial runs in the tutorial menu, so the tutorial menu is index 2.
            "0.1 - Slot Selection", "0.15 - Cutscene", "0.2 - Menu Tutorial", "0.2 - Menu",
            "Dungeon00t", "Dungeon00", "Dungeon01", "Dungeon02",
            "Dungeon00Gummy", "Dungeon01Gummy", "Dungeon02Gummy",
            "Dungeon00IceKing", "Dungeon01IceKing", "Dungeon02IceKing",
            "Dungeon00KeeOth", "Dungeon01KeeOth", "Dungeon02KeeOth",
        };

        static readonly Dictionary<string, Action> tables = new Dictionary<string, Action>
        {
            ["0.1 - Slot Selection"] = SlotSelection,
            ["0.15 - Cutscene"] = Cutscene,
        };

        static Scenes()
        {
            AddMenuScenes(tables);
            AddDungeonScenes(tables);
            AddTutorialScene(tables);
        }

        /// <summary>The menu scenes' tables (Scenes.Menu.cs).</summary>
        static partial void AddMenuScenes(Dictionary<string, Action> tables);
        /// <summary>The dungeon scenes' tables (Scenes.Dungeon.cs).</summary>
        static partial void AddDungeonScenes(Dictionary<string, Action> tables);
        /// <summary>The gameplay tutorial floor's table (Scenes.Tutorial.cs).</summary>
        static partial void AddTutorialScene(Dictionary<string, Action> tables);

        public static void Build(string scene)
        {
            Common();
            if (tables.TryGetValue(scene, out var table)) table();
        }

        /// <summary>Adds a root object with one component; sizes sets array lengths before the
        /// placeholders are made, setup wires the rest before Awake.</summary>
        static T Add<T>(string name, Action<T> sizes = null, Action<T> setup = null) where T : Component
        {
            var go = new GameObject(name);
            var c = go.AddComponent<T>();
            sizes?.Invoke(c);
            Engine.FillPlaceholders(go);
            setup?.Invoke(c);
            return c;
        }

        static T Child<T>(Component parent, string name) where T : Component
        {
            var go = new GameObject(name);
            go.transform.parent = parent.transform;
            var c = go.AddComponent<T>();
            Engine.FillPlaceholders(go);
            return c;
        }

        static void Common()
        {
            new GameObject("Main Camera", typeof(Camera)) { tag = "MainCamera" };
            new GameObject("GUICamera", typeof(Camera)) { layer = LayerMask.NameToLayer("GUILayer") };
            Add<SceneChanger>("SceneChanger");
            Add<InputHandlerGeneric>("InputHandlerGeneric", setup: h => { h.detectGUIEvents = true; h.detectClicks = true; h.detectDrag = true; });
        }

        /// <summary>The popup, with its OK button in the single holder and confirm and deny in the dual one.</summary>
        static void Popup() => Add<PopupHandler>("PopupHandler", setup: p =>
        {
            TargetButton(p.singleButtonHolder, "OkButton", p.gameObject, "OkButton");
            foreach (var message in new[] { "ConfirmButton", "DenyButton" }) TargetButton(p.dualButtonHolder, message, p.gameObject, message);
        });

        static void SlotSelection()
        {
            Add<StarterMenu>("StarterMenu", setup: s => s.desiredMusicName = "Menu-Theme");
            Popup();
            Add<SlotSelectionHandler>("SlotSelectionHandler",
                h => { h.slots = new SlotItem[3]; h.hudTweeners = new GenericHudTweener[3]; },
                h =>
                {
                    for (int i = 0; i < 3; i++)
                    {
                        // Each slot sits in the panel that its tweener slides in.
                        h.slots[i].transform.parent = h.hudTweeners[i].transform;
                        h.slots[i].slotIndex = i;
                        h.slots[i].newSlotDescription.transform.parent = h.slots[i].newSlotHolder.transform;
                        foreach (var label in new[] { h.slots[i].usedSlotCharLevel, h.slots[i].usedSlotGold, h.slots[i].usedDungeonLevel })
                            label.transform.parent = h.slots[i].usedSlotHolder.transform;
                    }
                });
        }

        static void Cutscene()
        {
            Add<StarterMenu>("StarterMenu", setup: s => s.desiredMusicName = "Intro-Theme");
            Add<IntroHandler>("IntroHandler",
                h => { h.frames = new GameObject[7]; h.logos = new GameObject[3]; },
                h =>
                {
                    for (int i = 0; i < h.frames.Length; i++)
                    {
                        var frame = h.frames[i].AddComponent<FrameHandler>();
                        Engine.FillPlaceholders(frame.gameObject);
                        frame.finnHolder = frame.stoneGlowHolder = frame.backgroundAnim = null;
                        bool last = i == h.frames.Length - 1;
                        // Frames 0-5 tell the story with intro texts 1-6; the last shows the logo.
                        if (last) frame.chatBubble = null;
                        else { frame.textNumber = i + 1; frame.gameLogo = null; }
                    }
                    foreach (var logo in h.logos) logo.transform.parent = h.frames[h.frames.Length - 1].transform;
                });
        }
    }
}
