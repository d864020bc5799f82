/*
 * Drives the main menu through the Play host: each test starts the game on its own PlayerPrefs
 * file seeded with saved keys, sends button messages to menu handlers, waits frames, and then
 * checks the loaded scene's name, saved PlayerPrefs, MasterAudio volumes or the screen dump
 * printed by "show". ToMenu is shared with MissionTests; it seeds the keys in TutorialsDone plus
 * the caller's, picks the first slot and waits for the menu. The Restart tests quit and start
 * again on the same file, so the second run reads what the first one saved.
 */
using System.Linq;
using DarkTonic.MasterAudio;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The main menu, starting a run, options and credits.</summary>
    public class MenuTests
    {
        /// <summary>
        /// Seven saved keys, each set to 1; a slot seeded with all of them opens "0.2 - Menu",
        /// while leaving two of them out (as ATabStaysLocked does) opens "0.2 - Menu Tutorial".
        /// </summary>
        static readonly string[] TutorialsDone = { "0s=int:1", "0in=int:1", "0rskt=int:1", "0rspt=int:1", "0rmst=int:1", "0rbft=int:1", "0rgpt=int:1" };

        /// <summary>Slot 0 chosen on the slot screen, with the given saved keys besides the tutorials.</summary>
        internal static Play ToMenu(params string[] keys)
        {
            // The caller's keys are appended after the defaults and written to the prefs file
            // before the host starts, so the game finds them at launch.
            var play = new Play(null, TutorialsDone.Concat(keys).ToArray());
            // The first wait lets the slot screen appear before FirstSlot is sent, and the second
            // lets the menu scene load before the caller sends anything.
            play.Do("wait 1", "send SlotSelectionHandler FirstSlot", "wait 2");
            return play;
        }

        [Fact]
        public void TheMenuBarSwitchesPanels()
        {
            using var play = ToMenu();
            Assert.Equal("0.2 - Menu", Application.loadedLevelName);
            // The show dump lists on-screen labels as hierarchy path and text, so the music label
            // appears under the Options panel's path.
            var shown = play.Do("send MenuHandler OptionsButton", "wait 1", "show");
            Assert.Contains("Options/generalContentHud/musicLabel: Music", shown);
            shown = play.Do("send MenuHandler HomeButton", "wait 1", "show");
            // Home removes the Options panel from the screen altogether, so no line of the dump
            // mentions musicLabel.
            Assert.DoesNotContain("musicLabel", shown);
            Assert.Contains("MenuBar/ShopTab/menuBarShopLabel: Shop", shown);
        }

        [Fact]
        public void ATabStaysLockedUntilTheTutorialBeforeItHasRun()
        {
            // The keys for rspt and rmst are left out here, which sends the slot to the tutorial
            // menu, where Missions stays under its locked tab.
            using var play = new Play(null, "0s=int:1", "0in=int:1", "0rskt=int:1", "0rbft=int:1", "0rgpt=int:1");
            play.Do("wait 1", "send SlotSelectionHandler FirstSlot", "wait 2");
            Assert.Equal("0.2 - Menu Tutorial", Application.loadedLevelName);
            var shown = play.Do("show");
            Assert.Contains("MenuBar/PowerUpsTab/menuBarBuffsLabel", shown);
            Assert.Contains("MenuBar/ShopTab/menuBarShopLabel", shown);
            Assert.Contains("MenuBar/MissionsTabLocked/dmenuBarMissionsLabel", shown);
            // The locked tab's panel can't be reached; the open tab opens its own.
            shown = play.Do("send MenuHandler MissionsButton", "send PowerUpsTab OnButtonRelease", "wait 1", "show");
            Assert.Contains("not on the screen: MissionsButton", shown);
            Assert.DoesNotContain("Missions/", shown);
            Assert.Contains("PowerUps/menuTitle: Power-Up List", shown);
        }

        [Fact]
        public void TheStartingFloorStepsByFiveUpToTheDeepestFloor()
        {
            // With 12 saved, the starting floor goes 12, 11, 06, 01 on each Previous: the deepest
            // floor first, then steps of five down to 01, shown with two digits.
            using var play = ToMenu("0dd=int:12");
            // NextButton is sent while the deepest floor is already selected, so it is refused and
            // the next arrow stays hidden.
            var shown = play.Do("send HomeHandler PlayButton", "send HomeHandler NextButton", "wait 1", "show");
            Assert.Contains("not on the screen: NextButton", shown);
            Assert.Contains("popupHudTweener/startingFloor: 12", shown);
            Assert.DoesNotContain("nextArrow", shown);
            shown = play.Do("send HomeHandler PreviousButton", "wait 1", "show");
            Assert.Contains("startingFloor: 11", shown);
            Assert.Contains("nextArrow", shown);
            Assert.Contains("startingFloor: 12", play.Do("send HomeHandler NextButton", "wait 1", "show"));
            shown = play.Do("send HomeHandler PreviousButton", "send HomeHandler PreviousButton", "send HomeHandler PreviousButton", "wait 1", "show");
            Assert.Contains("startingFloor: 01", shown);
            // At 01 the previous arrow is hidden, which marks the lower end.
            Assert.DoesNotContain("previousArrow", shown);
        }

        [Fact]
        public void StartingARunRecordsItAndLoadsAFloorOfTheTutorial()
        {
            using var play = ToMenu();
            play.Do("send HomeHandler PlayButton", "send HomeHandler StartButton", "wait 1");
            // Any of Dungeon00, Dungeon01 or Dungeon02 may be loaded, so the scene name is matched
            // rather than compared.
            Assert.Matches("^Dungeon0[012]$", Application.loadedLevelName);
            Assert.Equal(1, PlayerPrefs.GetInt("0mw1u"));
            Assert.Equal(1, PlayerPrefs.GetInt("0rw0u"));
            Assert.Equal(1, PlayerPrefs.GetInt("0sk0u"));
            // This second Play points PLAYERPREFS at its own file, with slot-1 keys that lack
            // rgpt, and starting from that slot loads the tutorial floor Dungeon00t.
            using var fresh = new Play(null, "1s=int:1", "1in=int:1", "1rskt=int:1", "1rspt=int:1", "1rmst=int:1", "1rbft=int:1");
            fresh.Do("wait 1", "send SlotSelectionHandler SecondSlot", "wait 2", "send HomeHandler PlayButton", "send HomeHandler StartButton", "wait 1");
            Assert.Equal("Dungeon00t", Application.loadedLevelName);
        }

        [Fact]
        public void MuteTogglesChangeTheVolumesAndStaySoOnTheNextRun()
        {
            using var play = ToMenu();
            play.Do("send MenuHandler OptionsButton", "wait 1", "send OptionsHandler ToggleMusic", "send OptionsHandler ToggleSFX", "wait 1");
            Assert.Equal(0, MasterAudio.PlaylistMasterVolume);
            Assert.Equal(0, MasterAudio.BusVolume("SFX"));
            // Restart quits and starts again on the same prefs file, so the muted volumes and off
            // toggles must come from what was saved.
            play.Restart();
            var shown = play.Do("wait 1", "send SlotSelectionHandler FirstSlot", "wait 2", "send MenuHandler OptionsButton", "wait 1", "show");
            Assert.Equal(0, MasterAudio.PlaylistMasterVolume);
            Assert.Contains("musicToggle: [Sound-Toggle-Off]", shown);
            Assert.Contains("sfxToggle: [Sound-Toggle-Off]", shown);
        }

        [Fact]
        public void AnSFXMuteSavedBeforeIsAppliedAtLaunch()
        {
            // Only the unprefixed mute key is saved and no slot is chosen, so the SFX bus is
            // already muted one second after launch.
            using var play = new Play(null, "isSFXMuted=int:1");
            play.Do("wait 1");
            Assert.Equal(0, MasterAudio.BusVolume("SFX"));
        }

        [Fact]
        public void AChosenLanguageReloadsTheMenuAndIsUsedOnTheNextRun()
        {
            using var play = ToMenu();
            play.Do("send MenuHandler OptionsButton", "wait 1", "send OptionsHandler SelectLanguageEs", "wait 1", "send PopupHandler ConfirmButton", "wait 2");
            Assert.Contains("menuBarShopLabel: Tienda", play.Do("show"));
            play.Restart();
            // After Restart the slot screen's title is already in Spanish, so the choice was saved
            // and read before any slot is picked.
            Assert.Contains("slotTitle: Espacio 1", play.Do("wait 1", "show"));
        }

        [Fact]
        public void OptionsLeadBackToTheSlotScreenAndToTheIntro()
        {
            using var play = ToMenu();
            play.Do("send MenuHandler OptionsButton", "wait 1", "send OptionsHandler WatchIntro", "wait 1");
            Assert.Equal("0.15 - Cutscene", Application.loadedLevelName);
            // A second session is started from the menu, because WatchIntro has already left the
            // first one in the cutscene.
            using var other = ToMenu();
            other.Do("send MenuHandler OptionsButton", "wait 1", "send OptionsHandler SlotSelection", "wait 1");
            Assert.Equal("0.1 - Slot Selection", Application.loadedLevelName);
        }

        [Fact]
        public void TheCreditsComeInFromTheOptionsAndScrollWhenDragged()
        {
            using var play = ToMenu();
            play.Do("send MenuHandler OptionsButton", "wait 1", "send OptionsHandler CreditsButton", "wait 1");
            var credits = Object.FindObjectOfType<CreditsHandler>();
            Assert.NotNull(credits);
            Input.mousePosition = new Vector3(Screen.width / 2, Screen.height / 2, 0);
            // The pointer sits at the screen's centre with Mouse0 held; moving it 200 pixels up
            // during the hold drags the credits, so the container ends above 100.
            Input.Hold(KeyCode.Mouse0, 30);
            play.Do("wait 0.05");
            Input.mousePosition += new Vector3(0, 200, 0);
            play.Do("wait 1");
            Assert.True(credits.creditsContainer.localPosition.y > 100);
        }
    }
}
