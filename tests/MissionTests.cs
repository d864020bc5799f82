/*
 * Checks the missions manager and the stats screen from the menu reached through MenuTests.ToMenu,
 * seeding mission keys and then reading MissionsHandler.Instance, PlayerPrefs and the show dump.
 * The tests expect "0ma" plus a mission's id to mark it active, "0mp" its progress and "0mc" its
 * completion. Some tests call the static GlobalStats hooks directly instead of playing a run,
 * after PlayerStats.LoadCharacterStats, as a run's start does.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The missions manager and the stats screen.</summary>
    public class MissionTests
    {
        [Fact]
        public void ThreeMissionsAreDrawnSavedAndListedOnce()
        {
            using var play = MenuTests.ToMenu();
            // No mission keys are seeded here, so opening the panel finds three missions drawn,
            // each of difficulty 1 and each saved under its "0ma" key.
            var shown = play.Do("send MenuHandler MissionsButton", "wait 1", "show");
            Assert.Equal(3, MissionsHandler.Instance.ActiveMissions.Count);
            foreach (var m in MissionsHandler.Instance.ActiveMissions)
            {
                Assert.Equal(1, m.missionDifficulty);
                Assert.Equal(1, PlayerPrefs.GetInt("0ma" + m.missionId));
            }
            Assert.Equal(3, shown.Split('\n').Count(l => l.Contains("/missionHolder/missionTitle: ")));
            // Changing the language reloads the menu; afterwards only one MissionsHandler exists,
            // not one for each load.
            play.Do("send MenuHandler OptionsButton", "wait 1", "send OptionsHandler SelectLanguageEs", "send PopupHandler ConfirmButton", "wait 2");
            Assert.Single(Object.FindObjectsOfType<MissionsHandler>());
        }

        [Fact]
        public void AMissionDoneInARunPaysItsRewardAndIsReplaced()
        {
            // Sword11 is active and the slot has 100 gold; starting a run completes that mission,
            // which raises the gold to 150, so its reward is 50.
            using var play = MenuTests.ToMenu("0maSword11=int:1", "0pg=int:100");
            Assert.Contains(MissionsHandler.Instance.ActiveMissions, m => m.missionId == "Sword11");
            play.Do("send HomeHandler PlayButton", "send HomeHandler StartButton", "wait 1");
            Assert.Equal(1, PlayerPrefs.GetInt("0mcSword11"));
            Assert.Equal(150, PlayerPrefs.GetInt("0pg"));
            Assert.Equal(700f, PlayerPrefs.GetFloat("0c00e"));
            Assert.Contains("missionType: Mission Complete!", play.WaitFor("Mission Complete!"));
            Assert.Equal(3, MissionsHandler.Instance.ActiveMissions.Count);
            // The completed mission's place is filled, so three remain active and Sword11 is not
            // among them.
            Assert.DoesNotContain(MissionsHandler.Instance.ActiveMissions, m => m.missionId == "Sword11");
        }

        [Fact]
        public void ProgressIsRestoredFromTheSavedKeys()
        {
            using var play = MenuTests.ToMenu("0maSkeleton20=int:1", "0mpSkeleton20=int:5");
            var shown = play.Do("send MenuHandler MissionsButton", "wait 1", "show");
            // Progress 5 from "0mpSkeleton20" is shown against the target 20, and one skeleton
            // kill saves 6 at once.
            Assert.Contains("Slay 20 Weak Skeletons. (5/20)", shown);
            GlobalStats.EnemyKilled(HealthHandler.CharacterType.Skeleton);
            Assert.Equal(6, PlayerPrefs.GetInt("0mpSkeleton20"));
        }

        [Fact]
        public void DamageOnAFloorLeftUnclearedDoesNotSpoilALaterClearedOne()
        {
            using var play = MenuTests.ToMenu("0maExpert3=int:1");
            // As a run's start does, so a drawn mission's reward can level the character up.
            PlayerStats.LoadCharacterStats();
            // After 10 damage, a cleared floor adds no progress; once FloorBeaten has run, the
            // next cleared floor counts even though 10 damage came before it.
            GlobalStats.DamageTaken(10);
            GlobalStats.ClearedFloorBeaten(0);
            Assert.Equal(0, PlayerPrefs.GetInt("0mpExpert3"));
            GlobalStats.DamageTaken(10);
            GlobalStats.FloorBeaten(0);
            GlobalStats.ClearedFloorBeaten(0);
            Assert.Equal(1, PlayerPrefs.GetInt("0mpExpert3"));
        }

        [Fact]
        public void AfterASlotChangeTheMissionsAreThoseOfTheSlotChosen()
        {
            using var play = MenuTests.ToMenu("1s=int:1", "1in=int:1", "1rgpt=int:1", "1rskt=int:1", "1rspt=int:1", "1rmst=int:1", "1rbft=int:1",
                "1maSkeleton20=int:1", "1mpSkeleton20=int:5");
            // Both slots are seeded in one file; after returning to the slot screen and choosing
            // the second, the list shows slot 1's saved progress.
            var shown = play.Do("send MenuHandler OptionsButton", "wait 1", "send OptionsHandler SlotSelection", "wait 2",
                "send SlotSelectionHandler SecondSlot", "wait 2", "send MenuHandler MissionsButton", "wait 1", "show");
            Assert.Contains("Slay 20 Weak Skeletons. (5/20)", shown);
        }

        [Fact]
        public void WhenEveryMissionIsDoneTheSetStartsAgainHarder()
        {
            // Every mission but Sword1 is saved as completed, with the key built from id and
            // target, e.g. Sword1 with target 1 gives "0mcSword11".
            var keys = Resources.Load<GameObject>("MissionsManager").GetComponent<MissionsHandler>().missionsList
                .Where(m => m.missionId != "Sword1").Select(m => "0mc" + m.missionId + m.missionTargetProgress + "=int:1").ToList();
            keys.Add("0maSword11=int:1");
            using var play = MenuTests.ToMenu(keys.ToArray());
            // As a run's start does: the character's stats first, then the weapon used.
            PlayerStats.LoadCharacterStats();
            GlobalStats.WeaponUsed(100);
            // Using the weapon completes the last mission, so the popup announcing that all are
            // done appears.
            var shown = play.WaitFor("All missions completed!");
            Assert.Contains("popupTitle: All missions completed!", shown);
            play.Do("send PopupHandler OkButton", "wait 1");
            Assert.Equal(1, PlayerPrefs.GetInt("0cam"));
            Assert.Equal(3, MissionsHandler.Instance.ActiveMissionsClass.Count);
            // Each new target is the old one times 1.2, rounded up: 20 becomes 24, 3 becomes 4 and
            // 1 becomes 2.
            for (int i = 0; i < 3; i++)
                Assert.Equal(Mathf.CeilToInt(MissionsHandler.Instance.ActiveMissions[i].missionTargetProgress * 1.2f), MissionsHandler.Instance.ActiveMissionsClass[i].targetProgress);
        }

        [Fact]
        public void TheStatsScreenShowsWhatTheSlotHasDone()
        {
            // 3725 seconds is 3600 + 120 + 5, which the screen shows as 1h02m05s.
            using var play = MenuTests.ToMenu("0ek=int:7", "0dead=int:2", "0ttp=float:3725");
            var shown = play.Do("send MenuHandler MissionsButton", "wait 1", "send MissionsMenuHandler StatsButton", "wait 1", "show");
            Assert.Contains("Total monsters defeated:[-] 7", shown);
            Assert.Contains("Times defeated:[-] 2", shown);
            Assert.Contains("Total time played:[-] 1h02m05s", shown);
            Assert.Equal(69, shown.Split('\n').Count(l => l.Contains("statsList/stat[")));
        }
    }
}
