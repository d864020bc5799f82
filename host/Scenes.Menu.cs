// The menu scenes, "0.2 - Menu" and "0.2 - Menu Tutorial": the menu bar and its seven panels
// (home, skills, shop, missions, power-ups, options, credits) as children of MenuHandler, each
// panel with the GenericHudTweener that slides it in; the menu characters and cameras.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        static partial void AddMenuScenes(Dictionary<string, Action> tables)
        {
            tables["0.2 - Menu"] = () => Menu(false);
            tables["0.2 - Menu Tutorial"] = () => Menu(true);
        }

        /// <summary>Wiring of the panels whose own jobs come with later parts (Scenes.MenuPanels.cs, Scenes.Missions.cs).</summary>
        static partial void SkillsPanel(SkilltreeHandler skills);
        static partial void ShopPanel(ShopHandler shop);
        static partial void BuffsPanel(BuffsHandler buffs);
        static partial void MissionsPanel(MissionsMenuHandler missions);
        static partial void TutorialPanel(MenuTutorialHandler tutorial);

        static GameObject Prefab(string path) => (GameObject)Resources.Load(path, typeof(GameObject));

        /// <summary>A child object that carries the given components, added in order.</summary>
        static GameObject Node(GameObject parent, string name, params Type[] components)
        {
            var go = new GameObject(name, components);
            go.transform.parent = parent.transform;
            return go;
        }

        static void Under(GameObject parent, params Component[] parts)
        {
            foreach (var part in parts) part.transform.parent = parent.transform;
        }

        /// <summary>A menu panel: a child of MenuHandler with its tweener, then its handler.</summary>
        static T Panel<T>(GameObject menu, string name) where T : Component
        {
            var go = Node(menu, name, typeof(GenericHudTweener), typeof(T));
            Engine.FillPlaceholders(go);
            return go.GetComponent<T>();
        }

        /// <summary>A button that sends message to target (TargetButton), with its sprite as a child.</summary>
        static UISprite Button(GameObject parent, string name, string spriteName, GameObject target, string message)
        {
            var sprite = Node(TargetButton(parent, name, target, message), name + "Sprite", typeof(UISprite)).GetComponent<UISprite>();
            sprite.spriteName = spriteName;
            return sprite;
        }

        static void Menu(bool tutorial)
        {
            Add<StarterMainMenu>("StarterMainMenu", setup: s => { s.desiredMusicName = "Menu-Theme"; s.mainMenuSG = Prefab("Main-Menu-SG-Creator"); });
            Popup();

            var menuGO = new GameObject("MenuHandler");
            var menu = menuGO.AddComponent<MenuHandler>();
            var home = Panel<HomeHandler>(menuGO, "Home");
            var skills = Panel<SkilltreeHandler>(menuGO, "Skills");
            var shop = Panel<ShopHandler>(menuGO, "Shop");
            var missions = Panel<MissionsMenuHandler>(menuGO, "Missions");
            var buffs = Panel<BuffsHandler>(menuGO, "PowerUps");
            var options = Panel<OptionsHandler>(menuGO, "Options");
            var credits = Panel<CreditsHandler>(menuGO, "Credits");
            menu.menuTweeners = new Component[] { home, skills, shop, missions, buffs, options, credits }
                .Select(p => p.GetComponent<GenericHudTweener>()).ToArray();

            // The menu bar: each tab has a locked and an open version, and MenuHandler shows one;
            // the open one is the button that opens the panel.
            var bar = Node(menuGO, "MenuBar", typeof(GenericListButtonHandler));
            Engine.FillPlaceholders(menuGO);
            foreach (var (tab, locked, open) in new[] {
                ("Skills", menu.dmenuBarSkillsLabel, menu.menuBarSkillsLabel), ("Shop", menu.dmenuBarShopLabel, menu.menuBarShopLabel),
                ("Missions", menu.dmenuBarMissionsLabel, menu.menuBarMissionsLabel), ("PowerUps", menu.dmenuBarBuffsLabel, menu.menuBarBuffsLabel) })
            {
                Under(Node(bar, tab + "TabLocked"), locked);
                TargetButton(bar, tab + "Tab", menuGO, tab + "Button", open);
            }
            Under(bar, menu.menuBarLogo);

            HomePanel(home);
            OptionsPanel(options);
            CreditsPanel(credits);
            SkillsPanel(skills);
            ShopPanel(shop);
            BuffsPanel(buffs);
            MissionsPanel(missions);
            if (tutorial)
            {
                var go = Node(menuGO, "MenuTutorialHandler", typeof(MenuTutorialHandler));
                var handler = go.GetComponent<MenuTutorialHandler>();
                handler.skillTreeHandler = skills;
                handler.missionsMenu = missions;
                handler.tutorialHolders = new GameObject[4];
                Engine.FillPlaceholders(go);
                TutorialPanel(handler);
            }

            Add<MenuCharHandler>("MenuChars", c => c.charsByOrderOfAppearance = new Animator[5],
                c => { foreach (var a in c.charsByOrderOfAppearance) a.gameObject.AddComponent<MenuCharBehavior>(); });
            var armorCamera = new GameObject("ArmorCamera", typeof(Camera), typeof(ArmorCameraAdjuster));
            Add<RendererTranslator>("MenuLogo3D", setup: r => r.gameObject.AddComponent<MeshRenderer>());
        }

        static void HomePanel(HomeHandler home)
        {
            // The floor choice lives in the popup that PlayButton opens.
            var popup = home.popupHudTweener.gameObject;
            Under(popup, home.startingFloorTitle, home.startingFloorDesc, home.startingFloor);
            foreach (var (arrow, message) in new[] { (home.previousArrow, "PreviousButton"), (home.nextArrow, "NextButton") })
            {
                arrow.transform.parent = popup.transform;
                MakeButton(arrow.gameObject, home.gameObject, message);
            }
            MakeButton(home.playButtonCollider.gameObject, home.gameObject, "PlayButton");
            home.previousArrow.spriteName = "Previous-Arrow";
            home.nextArrow.spriteName = "Next-Arrow";
        }

        static void OptionsPanel(OptionsHandler options)
        {
            var general = options.generalContentHud.gameObject;
            Under(general, options.optionsLabel, options.slotSelectionLabel, options.creditsLabel, options.introLabel, options.musicLabel,
                options.musicToggle, options.sfxLabel, options.sfxToggle, options.fullscreenLabel, options.fullscreenToggle, options.fullscreenToggleLabel);
            Under(options.controlsContentHud.gameObject, options.controlsBack, options.controlsMovement, options.controlsAim, options.controlsAttack,
                options.controlsSwitch, options.controlsAction, options.controlsSkill, options.controlsPotion, options.controlsMap, options.controlsRoll);
            // Each language button holds its flag and its frame; the button's collider is turned off for the language in use.
            var languages = new[] { "En", "Ptbr", "Es" };
            options.languageSprites = new UISprite[3];
            options.languageFrames = new UISprite[3];
            for (int i = 0; i < 3; i++)
            {
                options.languageSprites[i] = Button(general, "Language" + languages[i], "Flag-" + languages[i], options.gameObject, "SelectLanguage" + languages[i]);
                options.languageFrames[i] = Node(options.languageSprites[i].transform.parent.gameObject, "Frame", typeof(UISprite)).GetComponent<UISprite>();
                options.languageSprites[i].color = options.languageFrames[i].color = Color.gray;
            }
        }

        static void CreditsPanel(CreditsHandler credits)
        {
            // The list is dragged with the mouse.
            DragArea(credits.creditsContainer.gameObject, credits.gameObject, "StartDragList");
            credits.creditsListMax.localPosition = new Vector3(0, 2000, 0);
            credits.creditsScrollBarMax.localPosition = new Vector3(0, -400, 0);
        }
    }
}
