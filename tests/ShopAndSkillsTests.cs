/*
 * Drives the main menu through a scripted Play session, one per test and disposed by `using`. Each
 * test seeds stored values as "key=int:value", sends button presses by object name and waits
 * between them, then reads back the text that "show" dumps. It checks that text together with
 * PlayerPrefs and PlayerStats. The tests cover shop purchases and whether they outlive a restart,
 * and refusals for too little gold, too low a level or a locked skill. They also cover buying,
 * equipping and resetting in the skill tree, the power-up list, and the menu tutorials. The order
 * of the steps matters: a "wait" lets the scene change before the next send or show reads it.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The shop, the skill tree, the power-up list and the menu tutorials.</summary>
    public class ShopAndSkillsTests
    {
        [Fact]
        public void TheShopSellsAWeaponItsAmmoAndASandwichAndTheNextStartKeepsThem()
        {
            // Seeded with 3000 gold, so the 800 price checked below leaves exactly 2200.
            using var play = MenuTests.ToMenu("0pg=int:3000");
            // "show" returns the on-screen labels as "name: text" lines, color and bold markup
            // included, so every Contains check has to match that markup exactly.
            var shown = play.Do("send MenuHandler ShopButton", "wait 1", "send RangedButton OnButtonRelease", "wait 1", "show");
            Assert.Contains("itemTitle: Throwing Knives", shown);
            Assert.Contains("itemTitle: Goblin Bazooca", shown);
            shown = play.Do("send ShopHandler SelectItem 0", "show");
            Assert.Contains("itemPrice: [4cd3c8]Cost:[-] [b][ebb800]800[-][/b]", shown);
            Assert.Contains("itemRangedMaxAmmo: [4cd3c8]Max Ammo:[-] 200", shown);
            Assert.Contains("buyButtonLabel: Buy", shown);

            // After buying, the button label changes from Buy to Equipped without leaving the
            // item.
            shown = play.Do("send buyButtonSprite OnButtonRelease", "show");
            Assert.Contains("buyButtonLabel: Equipped", shown);
            // 3000 - 800 = 2200, and both per-weapon keys go from unset to 1 in the same purchase.
            Assert.Equal(2200, PlayerPrefs.GetInt("0pg"));
            Assert.Equal(1, PlayerPrefs.GetInt("0c00rwu00"));
            Assert.Equal(1, PlayerPrefs.GetInt("0c00rwe00"));

            // A pack is 10% of the maximum, on top of the 10% a new weapon starts with.
            shown = play.Do("send AmmoButton OnButtonRelease", "wait 1", "send ShopHandler SelectItem 0", "show");
            // 20 of 200 is the 10% the newly bought weapon starts with, before any pack.
            Assert.Contains("itemAmmoCurrent: [4cd3c8]Current Ammo:[-] 20/200", shown);
            play.Do("send buyButtonSprite OnButtonRelease");
            // One pack adds 10% of 200, so 20 + 20 = 40 is stored, and 2200 - 2150 shows the pack
            // cost 50 gold.
            Assert.Equal(40, PlayerPrefs.GetInt("0c00rwa00"));
            Assert.Equal(2150, PlayerPrefs.GetInt("0pg"));

            // A sandwich costs twice the character's level.
            play.Do("send PotionButton OnButtonRelease", "wait 1", "send ShopHandler SelectItem 0", "send buyButtonSprite OnButtonRelease");
            // 2150 - 2148 = 2 is twice a level of 1, the level of the unseeded slot, and the
            // stored count rises to 6.
            Assert.Equal(6, PlayerPrefs.GetInt("0pp"));
            Assert.Equal(2148, PlayerPrefs.GetInt("0pg"));

            // After the restart, every value checked comes from what was stored, not from the
            // earlier scene.
            play.Restart();
            shown = play.Do("wait 1", "send SlotSelectionHandler FirstSlot", "wait 2", "send MenuHandler ShopButton", "wait 1",
                "send RangedButton OnButtonRelease", "wait 1", "send ShopHandler SelectItem 0", "show");
            // The gold label after the restart equals the stored 2148 from before it.
            Assert.Contains("statsBarGold: [b][ebb800]2148[-][/b]", shown);
            Assert.Contains("buyButtonLabel: Equipped", shown);
        }

        [Fact]
        public void WithTooLittleGoldThePopupSaysSoAndNothingChanges()
        {
            // 700 is below the 800 price of item 0, so the buy must be refused.
            using var play = MenuTests.ToMenu("0pg=int:700");
            var shown = play.Do("send MenuHandler ShopButton", "wait 1", "send RangedButton OnButtonRelease", "wait 1",
                "send ShopHandler SelectItem 0", "send buyButtonSprite OnButtonRelease", "wait 1", "show");
            Assert.Contains("PopupHandler/popupTitle: Poor kid...", shown);
            Assert.Contains("buyButtonLabel: Buy", shown);
            // The seeded 700 and the two per-weapon keys read back unchanged, so a refused buy
            // writes nothing.
            Assert.Equal(700, PlayerPrefs.GetInt("0pg"));
            Assert.Equal(0, PlayerPrefs.GetInt("0c00rwu00"));
            Assert.Equal(0, PlayerPrefs.GetInt("0c00rwe00"));
        }

        [Fact]
        public void TalentsCostAPointAndGoldAnActiveSkillIsBoughtAndEquippedAndOutfitsFollowTheLevel()
        {
            // Five points in Tough open its second row, where Mighty Clap is.
            using var play = MenuTests.ToMenu("0pg=int:200", "0c00sp=int:3", "0c00l=int:20", "0c00t00s10002=int:5");
            // Level 20 and five points in the seeded talent set up both the row unlock and the
            // outfit checks further down.
            var shown = play.Do("send MenuHandler SkillsButton", "wait 1", "send Talent01 OnButtonRelease", "show");
            Assert.Contains("descTitleLabel: [4cd3c8]Skill:[-] [b]+ Armor I[/b]", shown);
            // Hardness has an icon of its own, apart from aptitude's (1101).
            Assert.Contains("Talent04/iconSprite: [1111]", shown);
            // The first rank of this talent costs 6 gold on top of one skill point.
            Assert.Contains("descPriceLabel: [4cd3c8]Cost:[-] [b][ebb800]6[-][/b]", shown);
            shown = play.Do("send BuyButton OnButtonRelease", "show");
            Assert.Contains("Talent01/pointsLabel: 1/5", shown);
            Assert.Contains("currencySPLabel: [b][4cd3c8]2[-][/b] skill points", shown);
            // 200 - 6 = 194 gold, and 3 - 1 = 2 points, as the label above shows.
            Assert.Equal(194, PlayerPrefs.GetInt("0pg"));
            Assert.Equal(1, PlayerPrefs.GetInt("0c00t00s10001"));

            shown = play.Do("send Talent05 OnButtonRelease", "send BuyButton OnButtonRelease", "show");
            Assert.Contains("descTitleLabel: [4cd3c8]Skill:[-] [b]Mighty Clap[/b]", shown);
            Assert.Contains("buyButtonLabel: Equipped", shown);
            // Mighty Clap costs 60, so 194 - 60 = 134, and one more point leaves 1. Its "e" key
            // going to 1 marks it equipped as soon as it is bought.
            Assert.Equal(134, PlayerPrefs.GetInt("0pg"));
            Assert.Equal(1, PlayerPrefs.GetInt("0c00sp"));
            Assert.Equal(1, PlayerPrefs.GetInt("0c00t00s10005e"));
            Assert.Equal("FinnPowerClap", PlayerStats.equippedSkillName);

            // Level 20: the second outfit (level 15) is worn, the third (level 30) refused.
            shown = play.Do("send SetsButton OnButtonRelease", "wait 1", "send Outfit01 OnButtonRelease", "send BuyButton OnButtonRelease", "show");
            Assert.Contains("descTitleLabel: [4cd3c8]Armor:[-] [b]Leather Armor[/b]", shown);
            // The worn outfit gets the Selected frame, while the default outfit falls back to the
            // plain On frame.
            Assert.Contains("Outfit01/frameSprite: [Armor-Frame-Selected]", shown);
            Assert.Contains("Outfit00/frameSprite: [Armor-Frame-On]", shown);
            Assert.Equal(1, PlayerPrefs.GetInt("0c00sk"));
            // At level 20 the level-30 outfit is shown with a red requirement, and the Buy button
            // is not on screen.
            shown = play.Do("send Outfit02 OnButtonRelease", "send BuyButton OnButtonRelease", "wait 1", "show");
            Assert.Contains("descPriceLabel: [4cd3c8]Requirement:[-] [b][cf0000]Lv.30[-][/b]", shown);
            Assert.Contains("not on the screen: OnButtonRelease", shown);
            // The stored outfit index stays at 1, so the refused outfit wrote nothing.
            Assert.Equal(1, PlayerPrefs.GetInt("0c00sk"));
        }

        [Fact]
        public void AnOutfitShowsUnlockedAtExactlyItsRequiredLevel()
        {
            // A level of exactly 15 meets the requirement of Outfit01, so its frame shows On.
            using var play = MenuTests.ToMenu("0c00l=int:15");
            var shown = play.Do("send MenuHandler SkillsButton", "wait 1", "send SetsButton OnButtonRelease", "wait 1", "show");
            Assert.Contains("Outfit01/frameSprite: [Armor-Frame-On]", shown);
        }

        [Fact]
        public void AnActiveSkillStillLockedInItsTreeCannotBeBought()
        {
            // Overpowering Blow needs 25 points spent in Tough.
            using var play = MenuTests.ToMenu("0pg=int:1000", "0c00sp=int:8");
            // Gold and points are plenty here, but with nothing spent in the tree the skill shows
            // Locked.
            var shown = play.Do("send MenuHandler SkillsButton", "wait 1", "send Talent16 OnButtonRelease", "show");
            Assert.Contains("descTitleLabel: [4cd3c8]Skill:[-] [b]Overpowering Blow[/b]", shown);
            Assert.Contains("buyButtonLabel: Locked", shown);
        }

        [Fact]
        public void AMaxedTalentTakesNoMorePointOrGold()
        {
            // Seeding the talent at 5 puts it at its cap, so its title reads as rank V.
            using var play = MenuTests.ToMenu("0pg=int:100", "0c00sp=int:2", "0c00t00s10001=int:5");
            var shown = play.Do("send MenuHandler SkillsButton", "wait 1", "send Talent01 OnButtonRelease", "show");
            Assert.Contains("descTitleLabel: [4cd3c8]Skill:[-] [b]+ Armor V[/b]", shown);
            Assert.Contains("buyButtonLabel: Maxed Out", shown);
            // The button is off now.
            shown = play.Do("send SkilltreeHandler BuyButton", "wait 1", "show");
            Assert.Contains("not on the screen: BuyButton", shown);
            Assert.Contains("Talent01/pointsLabel: 5/5", shown);
            // PlayerStats is read directly, so gold and points are checked in memory as well as in
            // what is stored.
            Assert.Equal(100, PlayerStats.playerGold);
            Assert.Equal(2, PlayerStats.currentCharacter.characterSkillPoints);
        }

        [Fact]
        public void EquippingAnActiveSkillUnequipsTheOneEquippedInAnotherTree()
        {
            // Seeds one active skill bought and equipped in the first tree, plus one bought but
            // not equipped in the other tree.
            using var play = MenuTests.ToMenu("0c00t00s10005=int:1", "0c00t00s10005e=int:1", "0c00t01s10023=int:1");
            Assert.Equal("FinnPowerClap", PlayerStats.equippedSkillName);
            // Switching with HybridButton means Talent05 now stands for Poisoning Cloud instead of
            // Mighty Clap.
            var shown = play.Do("send MenuHandler SkillsButton", "wait 1", "send HybridButton OnButtonRelease", "send Talent05 OnButtonRelease", "show");
            Assert.Contains("descTitleLabel: [4cd3c8]Skill:[-] [b]Poisoning Cloud[/b]", shown);
            Assert.Contains("buyButtonLabel: Equip", shown);
            play.Do("send BuyButton OnButtonRelease");
            // Equipping writes the new skill's "e" key and clears the other tree's, so only one
            // skill stays equipped.
            Assert.Equal(1, PlayerPrefs.GetInt("0c00t01s10023e"));
            Assert.Equal(0, PlayerPrefs.GetInt("0c00t00s10005e"));
            Assert.Equal("FinnPoisonCloud", PlayerStats.equippedSkillName);
            // Back in the first tree, Mighty Clap is still owned and offers Equip again, with the
            // regular frame.
            shown = play.Do("send TankButton OnButtonRelease", "send Talent05 OnButtonRelease", "show");
            Assert.Contains("buyButtonLabel: Equip", shown);
            Assert.Contains("Talent05/frameSprite: [Regular-Talent-Skill]", shown);
            // With no points, coming back to the tree with nothing chosen does not leave that Equip button on.
            shown = play.Do("send MenuHandler HomeButton", "wait 1", "send MenuHandler SkillsButton", "wait 1", "send BuyButton OnButtonRelease", "show");
            Assert.Contains("not on the screen: OnButtonRelease", shown);
            Assert.Equal("FinnPoisonCloud", PlayerStats.equippedSkillName);

            // A new slot has no skill of its own.
            play.Do("send MenuHandler OptionsButton", "wait 1", "send OptionsHandler SlotSelection", "wait 2", "send SlotSelectionHandler SecondSlot", "wait 1");
            Assert.Equal(0, PlayerStats.equippedSkillId);
        }

        [Fact]
        public void AResetGivesBackHalfTheGoldAndThePointsOfThatTreeOnly()
        {
            // Armor at level 3 cost 6 + 12 + 18, Mighty Clap 60: half back is 18 + 30.
            using var play = MenuTests.ToMenu("0c00t00s10001=int:3", "0c00t00s10005=int:1", "0c00t00s10005e=int:1", "0c00t01s10019=int:2");
            // The reset asks first; nothing changes until the popup is confirmed.
            var shown = play.Do("send MenuHandler SkillsButton", "wait 1", "send ResetButton OnButtonRelease", "wait 1", "show");
            Assert.Contains("PopupHandler/popupTitle: Reset this tree skills?", shown);
            shown = play.Do("send PopupHandler ConfirmButton", "wait 1", "show");
            Assert.Contains("Talent01/pointsLabel: 0/5", shown);
            // 3 points in Armor and 1 in Mighty Clap come back, so an unseeded 0 becomes 4.
            Assert.Contains("currencySPLabel: [b][4cd3c8]4[-][/b] skill points", shown);
            // 6 + 12 + 18 + 60 = 96 spent, so half back is 48 gold.
            Assert.Equal(48, PlayerPrefs.GetInt("0pg"));
            Assert.Equal(4, PlayerPrefs.GetInt("0c00sp"));
            Assert.Equal(0, PlayerPrefs.GetInt("0c00t00s10001"));
            Assert.Equal(0, PlayerPrefs.GetInt("0c00t00s10005"));
            Assert.Equal(0, PlayerPrefs.GetInt("0c00t00s10005e"));
            // The equipped Mighty Clap is cleared with its tree, leaving the skill name empty.
            Assert.Equal("", PlayerStats.equippedSkillName);
            // The other tree's seeded value of 2 stays untouched.
            Assert.Equal(2, PlayerPrefs.GetInt("0c00t01s10019"));
        }

        [Fact]
        public void ALanguageAnsweredNoDoesNotChangeOnTheNextConfirmedQuestion()
        {
            using var play = MenuTests.ToMenu("0c00t00s10001=int:3");
            // Denies the Spanish prompt, then confirms an unrelated reset popup, to check that the
            // confirm does not apply the earlier language choice.
            play.Do("send MenuHandler OptionsButton", "wait 1", "send OptionsHandler SelectLanguageEs", "wait 1", "send PopupHandler DenyButton", "wait 1",
                "send MenuHandler SkillsButton", "wait 1", "send ResetButton OnButtonRelease", "wait 1", "send PopupHandler ConfirmButton", "wait 2");
            var shown = play.Do("show");
            // The menu label still reads in English, while the reset itself did go through.
            Assert.Contains("menuBarShopLabel: Shop", shown);
            Assert.Contains("Talent01/pointsLabel: 0/5", shown);
        }

        [Fact]
        public void ThePowerUpListShowsEveryPowerUpAndTheTextOfTheOneSelected()
        {
            using var play = MenuTests.ToMenu();
            var shown = play.Do("send MenuHandler PowerUpsButton", "wait 1", "show");
            // Counts the cloned power-up rows by the name path of their sprite; the parentheses
            // are escaped because they are regex groups.
            Assert.Equal(10, Regex.Matches(shown, @"Buffs-Item\(Clone\)/itemSprite").Count);
            // Until a row is picked, the title shows the prompt instead of a power-up.
            Assert.Contains("itemTitle: Select One!", shown);
            // Index 2 selects Lightning Strike, and its description is checked only up to the
            // start of the long text.
            shown = play.Do("send BuffsHandler SelectItem 2", "wait 1", "show");
            Assert.Contains("itemTitle: Lightning Strike", shown);
            Assert.Contains("itemDescription: [4cd3c8]10%[-] chance of dealing [4cd3c8]30[-] damage up to [4cd3c8]4[-] nearby enemies per attack. The damage", shown);
        }

        /// <summary>Presses Finn's answer bubbles in turn (Single = OK, Primary = confirm, Secondary = deny), each after the last step has played.</summary>
        static void Answer(Play play, params string[] bubbles)
        {
            // Each bubble is pressed and given five seconds, so the next bubble exists before it
            // is pressed.
            foreach (var bubble in bubbles)
            {
                var said = play.Do("send finnThinking" + bubble + "Holder OnButtonRelease", "wait 5");
                // The harness output is checked for a missing object or an exception after every
                // press, so a bubble that never appeared fails here.
                Assert.DoesNotContain("no active object", said);
                Assert.DoesNotContain("exception", said);
            }
        }

        /// <summary>Back to the slot screen from the options and the slot chosen again: the next start.</summary>
        static void StartAgain(Play play) =>
            play.Do("send MenuHandler OptionsButton", "wait 1", "send OptionsHandler SlotSelection", "wait 2", "send SlotSelectionHandler FirstSlot", "wait 5");

        [Fact]
        public void TheMenuTutorialsRunOneAStartUntilAllHaveRunAndThenTheMenuIsThePlainOne()
        {
            // Built directly rather than through ToMenu, with seeds that make this start a
            // tutorial start and give 200 gold and 5 points for the skills part.
            using var play = new Play(null, "0s=int:1", "0in=int:1", "0rgpt=int:1", "0pg=int:200", "0c00sp=int:5");
            play.Do("wait 1", "send SlotSelectionHandler FirstSlot", "wait 5");
            // With those seeds, choosing the slot loads the tutorial scene instead of the plain
            // menu.
            Assert.Equal("0.2 - Menu Tutorial", Application.loadedLevelName);
            Assert.Contains("jakeChatText: Hey Finn! Have I told you", play.Do("show"));
            // The skills tutorial the long way: Jake waits for the Skills tab, presses Weird himself,
            // waits for five points spent, then for the outfits.
            Answer(play, "Primary", "Primary");
            play.Do("send MenuHandler SkillsButton", "wait 4");
            Answer(play, "Single", "Single", "Single", "Single");
            // After the four OKs the tree with icon 10023 at Talent05 is on screen, before the
            // tutorial asks for points.
            Assert.Contains("Talent05/iconSprite: [10023]", play.Do("show"));
            Answer(play, "Single");
            play.Do("wait 3", "send TankButton OnButtonRelease", "send Talent01 OnButtonRelease");
            // Five buys spend all five seeded points on Talent01, the count the tutorial waits
            // for.
            for (int i = 0; i < 5; i++) play.Do("send BuyButton OnButtonRelease");
            play.Do("wait 4");
            Answer(play, "Single");
            play.Do("send SetsButton OnButtonRelease", "wait 4");
            Answer(play, "Single", "Single");
            var shown = play.Do("wait 4", "show");
            Assert.DoesNotContain("jakeChatText", shown);
            Assert.DoesNotContain("finnChatText", shown);
            // After the skills tutorial its key is set and the power-ups key is still 0, so a
            // start runs only one tutorial.
            Assert.Equal(1, PlayerPrefs.GetInt("0rskt"));
            Assert.Equal(0, PlayerPrefs.GetInt("0rbft"));

            // Then power-ups, shop and missions, each the short way ("I know my way around").
            StartAgain(play);
            Assert.Contains("jakeChatText: Hey Finn, do you know those green spheres", play.Do("show"));
            // Three denies take the short path through the power-ups tutorial.
            Answer(play, "Secondary", "Secondary", "Secondary");
            play.Do("wait 3");
            Assert.Equal(1, PlayerPrefs.GetInt("0rbft"));
            StartAgain(play);
            Assert.Contains("jakeChatText: Hey Finn! Did you know that the Dungeon Stone comes equipped with a Shop?", play.Do("show"));
            Answer(play, "Secondary", "Secondary");
            play.Do("wait 3");
            Assert.Equal(1, PlayerPrefs.GetInt("0rspt"));
            StartAgain(play);
            Assert.Contains("jakeChatText: Hey Finn! Did you see that?", play.Do("show"));
            // The missions tutorial opens with one OK before the two denies.
            Answer(play, "Single", "Secondary", "Secondary");
            play.Do("wait 3");
            Assert.Equal(1, PlayerPrefs.GetInt("0rmst"));

            StartAgain(play);
            // With all four tutorials done, the next start loads the plain menu scene.
            Assert.Equal("0.2 - Menu", Application.loadedLevelName);
        }
    }
}
