/*
 * Drives the game from a boot scene through the slot screen and the intro with a Play session that
 * runs text commands in order (wait, send an object a button, show the drawn labels). It then
 * checks the loaded scene, the shown text and the PlayerPrefs keys left behind. Keys for a slot
 * begin with the slot's index, so the first slot's keys start with 0, the second's with 1 and the
 * third's with 2.
 */
using System.Linq;
using DarkTonic.MasterAudio;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>Boot, save slots and the intro, run from the host.</summary>
    public class BootTests
    {
        [Fact]
        public void AnyFirstSceneBootsTheServicesOnceAndEndsOnTheSlotScreen()
        {
            // Started in the cutscene scene, the session is still sent to the slot screen first;
            // only after a slot is picked does it come back to the cutscene.
            using var play = new Play("0.15 - Cutscene");
            var shown = play.Do("wait 1", "show");
            Assert.Contains("scene: 0.1 - Slot Selection", shown);
            Assert.Contains("Slot 1", shown);
            play.Do("send SlotSelectionHandler FirstSlot", "wait 1");
            Assert.Equal("0.15 - Cutscene", Application.loadedLevelName);
            // After this second pass through the cutscene scene each of these services exists
            // exactly once, so booting again made no copies.
            foreach (var service in new[] { typeof(DataStore), typeof(CursorHandler), typeof(QualityHandler), typeof(PlaylistController), typeof(MasterAudio), typeof(KeyboardInputManager) })
                Assert.Single(Object.FindObjectsOfType(service));
        }

        [Fact]
        public void SelectingANewSlotMarksItUsedAndPlaysTheIntro()
        {
            using var play = new Play();
            // Picking the empty second slot starts a new game there and plays the intro.
            play.Do("wait 1", "send SlotSelectionHandler SecondSlot", "wait 1");
            Assert.Equal("0.15 - Cutscene", Application.loadedLevelName);
            play.Restart();
            // After the restart the slot screen is built again from what was saved, and the second
            // slot, slots[1], now shows the new character at level 1 and floor 1.
            var shown = play.Do("wait 1", "show");
            Assert.Contains("slots[1]/usedSlotHolder/usedSlotCharLevel: Finn Lv.1", shown);
            Assert.Contains("slots[1]/usedSlotHolder/usedDungeonLevel: Deepest dungeon reached: 1", shown);
        }

        [Fact]
        public void DeletingAnUnusedSlotOnlySaysSo()
        {
            using var play = new Play();
            var shown = play.Do("wait 1", "send SlotSelectionHandler DeleteSecondSlot", "wait 1", "show");
            Assert.Contains("PopupHandler/popupTitle: Cannot delete!", shown);
            // OK closes the popup, and its object is gone within the second that follows.
            play.Do("send PopupHandler OkButton", "wait 1");
            Assert.Null(GameObject.Find("PopupHandler"));
            // Asked again while the last answer's popup is still closing, it stays for its answer.
            shown = play.Do("send SlotSelectionHandler DeleteSecondSlot", "wait 1", "send PopupHandler OkButton", "wait 0.3",
                "send SlotSelectionHandler DeleteSecondSlot", "wait 1", "show");
            Assert.Contains("PopupHandler/popupTitle: Cannot delete!", shown);
        }

        [Fact]
        public void DeletingAUsedSlotAsksThenResetsItsKeys()
        {
            // A used second slot (prefix 1) with 300 gold, deepest floor 12 and the intro marked
            // as seen.
            using var play = new Play(null, "1s=int:1", "1pg=int:300", "1dd=int:12", "1c00l=int:4", "1in=int:1");
            var shown = play.Do("wait 1", "show");
            Assert.Contains("usedSlotGold: Gold: 300", shown);
            shown = play.Do("send SlotSelectionHandler DeleteSecondSlot", "wait 1", "show");
            Assert.Contains("PopupHandler/popupTitle: Are you sure?!", shown);
            // Confirming resets the slot: 1s and 1pg go to 0 and 1dd back to 1, and 1pp, never set
            // here, reads 5, so the reset writes starting values rather than only deleting keys.
            play.Do("send PopupHandler ConfirmButton", "wait 1");
            Assert.Equal(0, PlayerPrefs.GetInt("1s"));
            Assert.Equal(0, PlayerPrefs.GetInt("1pg"));
            Assert.Equal(1, PlayerPrefs.GetInt("1dd"));
            Assert.Equal(5, PlayerPrefs.GetInt("1pp"));
            Assert.Contains("slots[1]/newSlotHolder/newSlotDescription", play.Do("show"));
        }

        [Fact]
        public void TheIntroStepsThroughItsFramesThenRecordsItWasSeen()
        {
            using var play = new Play();
            play.Do("wait 1", "send SlotSelectionHandler FirstSlot", "wait 1");
            Assert.Contains("frames[0]/chatText: Not now Finn...", play.Do("show"));
            Assert.Contains("frames[1]/chatText: Later Finn", play.Do("send IntroHandler NextFrame", "wait 1", "show"));
            // Six more frames at 1.5 s each run out the intro, which then loads the menu tutorial,
            // since this slot has none of the menu-tutorial keys that the last test sets.
            for (int i = 0; i < 6; i++) play.Do("send IntroHandler NextFrame", "wait 1.5");
            Assert.Equal("0.2 - Menu Tutorial", Application.loadedLevelName);
            Assert.Equal(1, PlayerPrefs.GetInt("0in"));
        }

        [Fact]
        public void SkippingTheIntroGoesToTheMenuWhenTheMenuTutorialsHaveRun()
        {
            // A used third slot (prefix 2) with four keys set to 1 that stand for the menu
            // tutorials having run; with them, skipping leads to the menu instead of the menu
            // tutorial.
            using var play = new Play(null, "2s=int:1", "2rskt=int:1", "2rspt=int:1", "2rmst=int:1", "2rbft=int:1");
            play.Do("wait 1", "send SlotSelectionHandler ThirdSlot", "wait 1", "send IntroHandler SkipIntro", "wait 1");
            Assert.Equal("0.2 - Menu", Application.loadedLevelName);
            Assert.Equal(1, PlayerPrefs.GetInt("2in"));
        }
    }
}
