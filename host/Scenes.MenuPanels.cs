// The menu panels with their own jobs: the skill tree (three talent trees and the outfits), the
// shop, the power-up catalogue, and the menu tutorials' Jake and Finn with their bubbles and slides.
using System.Linq;
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>Talent slots per tree (SkilltreeSkillItem ids 1-18, three to a row) and outfits (talentStrings 500-503).</summary>
        const int TalentSlots = 18, Outfits = 4;

        /// <summary>A button on the GUI layer whose release sends message to target, with the given parts under it.</summary>
        static GameObject TargetButton(GameObject parent, string name, GameObject target, string message, params Component[] parts)
        {
            var button = Node(parent, name);
            MakeButton(button, target, message);
            Under(button, parts);
            return button;
        }

        /// <summary>Makes an object a button: a collider on the GUI layer (its own if it has one) and a GenericButtonBehaviour.</summary>
        static void MakeButton(GameObject button, GameObject target, string message)
        {
            button.layer = LayerMask.NameToLayer("GUILayer");
            if (button.collider == null) button.AddComponent<BoxCollider>();
            var behaviour = button.AddComponent<GenericButtonBehaviour>();
            behaviour.targetObject = target;
            behaviour.message = message;
        }

        /// <summary>An item the player clicks (its own OnButtonRelease), with its placeholders.</summary>
        static T Item<T>(GameObject parent, string name) where T : Component
        {
            var go = Node(parent, name, typeof(BoxCollider), typeof(T));
            go.layer = LayerMask.NameToLayer("GUILayer");
            Engine.FillPlaceholders(go);
            return go.GetComponent<T>();
        }

        /// <summary>A draggable area behind a list (a collider in front of the GUI camera) that starts the handler's drag.</summary>
        static void DragArea(GameObject area, GameObject target, string message)
        {
            area.tag = "Draggable";
            area.layer = LayerMask.NameToLayer("Draggable");
            area.AddComponent<BoxCollider>().size = new Vector3(10, 10, 1);
            area.transform.localPosition = new Vector3(0, 0, 10);
            var drag = area.AddComponent<GenericDragStartBehaviour>();
            drag.targetObject = target;
            drag.message = message;
        }

        static partial void SkillsPanel(SkilltreeHandler skills)
        {
            var panel = skills.gameObject;
            // The tabs: three trees and the outfits; the selection arrow moves to the tab chosen.
            var tabs = new[] { ("TankButton", skills.tree1Label), ("HybridButton", skills.tree2Label), ("DamageButton", skills.tree3Label), ("SetsButton", skills.setsLabel) }
                .Select(t => TargetButton(panel, t.Item1, panel, t.Item1, t.Item2)).ToArray();
            skills.selectedArrowPositions = tabs.Select(t => t.transform).ToArray();
            // menuOptions: the talent page and the outfit page; the buy button and texts serve both.
            var talents = Node(panel, "Talents");
            var outfits = Node(panel, "Outfits");
            skills.menuOptions = new[] { talents, outfits };
            // SkilltreeHandler turns off the collider on the buy sprite's parent.
            TargetButton(panel, "BuyButton", panel, "BuyButton", skills.buyButtonSprite, skills.buyButtonLabel);
            TargetButton(talents, "ResetButton", panel, "ResetButton", skills.resetSkillsSprite);
            for (int id = 1; id <= TalentSlots; id++)
            {
                var item = Item<SkilltreeSkillItem>(talents, "Talent" + id.ToString("d2"));
                item.skillId = id;
                Under(item.requirementArrow.gameObject, item.requirementArrowPoint);
            }
            skills.armorItems = new SkilltreeArmorItem[Outfits];
            skills.armorSets = new GameObject[Outfits];
            for (int i = 0; i < Outfits; i++)
            {
                skills.armorItems[i] = Item<SkilltreeArmorItem>(outfits, "Outfit" + i.ToString("d2"));
                skills.armorItems[i].itemIndex = i;
                skills.armorSets[i] = Node(outfits, "ArmorSet" + i.ToString("d2"));
            }
        }

        static partial void ShopPanel(ShopHandler shop)
        {
            var panel = shop.gameObject;
            foreach (var tab in new[] { "MeleeButton", "RangedButton", "AmmoButton", "PotionButton" })
                TargetButton(panel, tab, panel, tab);
            // ShopHandler turns off the collider on the buy sprite itself.
            MakeButton(shop.buyButtonSprite.gameObject, panel, "BuyButton");
            Under(shop.buyButtonSprite.gameObject, shop.buyButtonLabel);
            Under(shop.noItemHolder, shop.noItemTitle, shop.noItemDescription);
            // The details of the selected item: name and price, then the part for its category
            // (itemHolders in category order: melee, ranged, ammo, potion).
            var details = shop.selectedItemHolder;
            Under(details, shop.itemName, shop.itemPrice);
            GameObject Holder(string name, params Component[] labels)
            {
                var holder = Node(details, name);
                Under(holder, labels);
                return holder;
            }
            shop.itemHolders = new[]
            {
                Holder("MeleeDetails", shop.itemMeleeDamage, shop.itemMeleeDescription),
                Holder("RangedDetails", shop.itemRangedDamage, shop.itemRangedCooldown, shop.itemRangedMaxAmmo, shop.itemRangedDescription),
                Holder("AmmoDetails", shop.itemAmmoQuantity, shop.itemAmmoCurrent, shop.itemAmmoDescription),
                Holder("PotionDetails", shop.itemPotionEffect, shop.itemPotionCurrent, shop.itemPotionDescription),
            };
            shop.shopItemPrefab = Prefab("Menu/Shop-Item");
            DragArea(Node(panel, "ListArea"), panel, "StartDragList");
            shop.shopItemScrollBarMaxPos.localPosition = new Vector3(600, 0, 0);
        }

        static partial void BuffsPanel(BuffsHandler buffs)
        {
            buffs.powerUpItemPrefab = Prefab("Menu/Buffs-Item");
            DragArea(Node(buffs.gameObject, "ListArea"), buffs.gameObject, "StartDragList");
            buffs.powerUpScrollBarMaxPos.localPosition = new Vector3(0, -300, 0);
        }

        /// <summary>Jake and Finn of a tutorial (the menu's and the gameplay one): they come in with their
        /// tweeners, and each bubble pulses through a parent of its own.</summary>
        static void Guides(TutorialHandler tutorial)
        {
            GameObject Bubble(GameObject holder, string name, GameObject bubble, params Component[] parts)
            {
                var parent = Node(holder, name);
                Under(parent, bubble.transform);
                Under(bubble, parts);
                return bubble;
            }
            Under(tutorial.jakeTweener.gameObject, tutorial.jakeHolder.transform);
            Under(tutorial.finnTweener.gameObject, tutorial.finnHolder.transform);
            Bubble(tutorial.jakeHolder, "JakeChat", tutorial.jakeChatHolder, tutorial.jakeChatText);
            Bubble(tutorial.finnHolder, "FinnChat", tutorial.finnChatHolder, tutorial.finnChatText);
            // Finn's thinking bubbles are his answers: one OK, or a confirm and a deny choice.
            var answers = new[]
            {
                (Bubble(tutorial.finnHolder, "FinnThinkingSingle", tutorial.finnThinkingSingleHolder, tutorial.singleThinkingLabel), "OkButton"),
                (Bubble(tutorial.finnHolder, "FinnThinkingPrimary", tutorial.finnThinkingPrimaryHolder, tutorial.primaryThinkingLabel), "ConfirmButton"),
                (Bubble(tutorial.finnHolder, "FinnThinkingSecondary", tutorial.finnThinkingSecondaryHolder, tutorial.secondaryThinkingLabel), "DenyButton"),
            };
            foreach (var (answer, message) in answers) MakeButton(answer, tutorial.gameObject, message);
            tutorial.thinkingButtonLabels = answers.Select(a => Node(a.Item1, "SelectLabel", typeof(UILabel)).GetComponent<UILabel>()).ToArray();
        }

        static partial void TutorialPanel(MenuTutorialHandler tutorial)
        {
            Guides(tutorial);

            // The slides each tutorial's steps show (skills 0-3, buffs 0-1, shop 0-1, missions 0-2);
            // every slide after the first points at what to click next.
            GameObject[] Slides(GameObject holder, int count) => Enumerable.Range(0, count).Select(i =>
            {
                var slide = Node(holder, "Slide" + i);
                if (i > 0)
                {
                    var arrow = Node(slide, "Arrow", typeof(UISprite), typeof(TutorialArrowBehaviour));
                    arrow.GetComponent<UISprite>().spriteName = "Tutorial-Arrow";
                    arrow.GetComponent<TutorialArrowBehaviour>().offset = new Vector3(0, -20, 0);
                }
                return slide;
            }).ToArray();
            tutorial.skillTutorialSlides = Slides(tutorial.tutorialHolders[0], 4);
            tutorial.buffTutorialSlides = Slides(tutorial.tutorialHolders[1], 2);
            tutorial.shopTutorialSlides = Slides(tutorial.tutorialHolders[2], 2);
            tutorial.missionTutorialSlides = Slides(tutorial.tutorialHolders[3], 3);

            // The tabs that the tutorials press for the player.
            var menu = tutorial.transform.parent;
            tutorial.tree2Button = menu.Find("Skills/HybridButton").gameObject;
            tutorial.tree3Button = menu.Find("Skills/DamageButton").gameObject;
            tutorial.shop2Button = menu.Find("Shop/RangedButton").gameObject;
            tutorial.shop3Button = menu.Find("Shop/AmmoButton").gameObject;
            tutorial.shop4Button = menu.Find("Shop/PotionButton").gameObject;
        }
    }
}
