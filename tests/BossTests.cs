/*
 * Plays boss floors, the pause menu and the tutorial floor for slot 0 through a Play session. It
 * moves the player by held arrows or by setting its position, and deals damage directly through
 * TakeDamage where a real fight would take too long. Run starts a dungeon run from the menu at a
 * chosen floor, and EnterBossRoom walks that run into the boss room and leaves the player dodging.
 * Used and Gunther then poll the running fight in quarter-second waits for an attack or a summoned
 * minion. The tests check doors, scene names, time scale and PlayerPrefs keys.
 */
using System.Linq;
using DarkTonic.MasterAudio;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>Run from the host: the boss floors, the pause menu and the
    /// gameplay tutorial floor; then what they rest on: time stands still while paused, and the
    /// boss room's exit opens only when the boss is dead.</summary>
    public class BossTests
    {
        static PlayerCharacterHandler Player => Play.Player;

        static T Find<T>() where T : Component => Play.Find<T>();

        /// <summary>A run started from the menu at the deepest floor reached.</summary>
        static Play Run(int deepest, params string[] keys)
        {
            // The floor goes in as the key 0dd, placed after the caller's keys.
            var play = MenuTests.ToMenu(keys.Append("0dd=int:" + deepest).ToArray());
            play.Do("send HomeHandler PlayButton", "send HomeHandler StartButton", "wait 1");
            return play;
        }

        /// <summary>Walked from the floor's start up the corridor to the boss room's door, which opens,
        /// and into the room, where it closes behind and holds; the boss sees the player and hits,
        /// then the player dodges everything, so the fight lasts.</summary>
        static BossHealthHandler EnterBossRoom(Play play)
        {
            var entrance = Find<BossDoorEntranceBehavior>();
            var health = Player.GetComponent<HealthHandler>();
            // Twelve rounds of 0.3 s right then 0.3 s up; at the ninth round (i == 8) the door
            // must still be open, so it shuts only once the player has passed it.
            for (int i = 0; i < 12; i++)
            {
                play.Do("press RightArrow 0.3", "press UpArrow 0.3");
                if (i == 8) Assert.False(entrance.doorBehaviour.isClosed);
            }
            Assert.True(entrance.doorBehaviour.isClosed);
            Assert.True(entrance.doorBehaviour.doorColliders[0].enabled);
            // A full second back toward the door must leave the player past it in z, which shows
            // the closed door holds.
            play.Do("press LeftArrow 1", "press DownArrow 1");
            Assert.True(Player.transform.position.z > entrance.transform.position.z);
            // Waits in 0.25 s steps, at most 40 of them (10 s), until the boss's first hit lowers
            // the player's health.
            for (float t = 0; t < 10 && health.Health == health.MaxHealth; t += 0.25f) play.Do("wait 0.25");
            Assert.True(health.Health < health.MaxHealth);
            health.ApplyEvasion(1000);
            return Find<BossHealthHandler>();
        }

        /// <summary>Runs the fight until one of the attacks that the named pool holds is out.</summary>
        static bool Used(Play play, string pool, float seconds = 20)
        {
            // The wait runs in the increment, so the first check comes before any waiting; with
            // the default 20 s that is up to 80 checks. A transform counts only when its own
            // parent is named like the pool, which leaves the pool object itself out.
            for (float t = 0; t < seconds; t += 0.25f, play.Do("wait 0.25"))
                if (GameObject.Find(pool).GetComponentsInChildren<Transform>().Any(c => c.parent?.name == pool)) return true;
            return false;
        }

        static MobHealthHandler Gunther(Play play)
        {
            for (float t = 0; t < 20; t += 0.25f, play.Do("wait 0.25"))
            {
                // Only an active, living Gunther counts, so one already killed is passed over; the
                // result is null after 20 s without one.
                var g = Engine.SceneObjects().Select(o => o.GetComponent<MobHealthHandler>())
                    .FirstOrDefault(m => m != null && m.gameObject.activeInHierarchy && !m.Dead && m.charType == HealthHandler.CharacterType.Gunther);
                if (g != null) return g;
            }
            return null;
        }

        /// <summary>
        /// Each row gives the floor, the boss's name in its scene, the stem of the boss's kill key
        /// and two attacks that must both come out.
        /// </summary>
        [Theory]
        [InlineData(10, "Gummy", "bgk", "Gummy-GooAttack", "Gummy-BreathAttack")]
        [InlineData(20, "IceKing", "bikk", "IceKing-BasicAttack", "Summon-Gunther")]
        [InlineData(30, "KeeOth", "bkok", "KeeOth-MeteorAttack", "KeeOth-FireAttack")]
        public void ABossFloorIsFoughtAndItsBossKilledOpensTheExit(int floor, string boss, string key, string skill, string other)
        {
            // A kill saved before at the highest difficulty reached counts on.
            using var play = Run(floor, "0maGummy1=int:1", "0maIceKing1=int:1", "0maKeeOth1=int:1", "0c00t00s10005=int:1", "0c00t00s10005e=int:1",
                "0bgk1=int:1", "0mgl=int:1", "0bikk1=int:1", "0mikl=int:1", "0bkok1=int:1", "0mkol=int:1");
            // Boss scenes are named Dungeon00 to Dungeon02 followed by the boss, so
            // Dungeon02KeeOth would match the third row.
            Assert.Matches("^Dungeon0[0-2]" + boss + "$", Application.loadedLevelName);
            var health = EnterBossRoom(play);
            Assert.True(Used(play, skill));
            // The Ice King summons once below three quarters of his health.
            if (boss == "IceKing") health.TakeDamage(health.MaxHealth * 0.3f, 0, 2);
            Assert.True(Used(play, other));
            // Stunned by Mighty Clap while casting, the boss is free again once the stun is over.
            var skills = health.GetComponent<CharacterSkillHandler>();
            // Polls every 0.05 s, up to 20 s, for the moment the boss is casting with its movement
            // locked, which is when the stun must cut in.
            for (float t = 0; t < 20 && !(skills.InAction && health.IsMovementLocked); t += 0.05f) play.Do("wait 0.05");
            // The player is moved to 2 units from the boss, on the line from the boss to where the
            // player stood.
            Player.transform.position = health.transform.position + (Player.transform.position - health.transform.position).normalized * 2;
            play.Do("press X", "wait 0.5");
            Assert.Contains(HealthHandler.Status.Stunned, health.afflictedStatus);
            play.Do("wait 2.5");
            // 2.5 s later the stun is over: the boss can move and turn again and its scale is back
            // to (1, 1, 1).
            Assert.False(health.IsMovementLocked || health.IsRotationLocked);
            Assert.Equal(Vector3.one, health.transform.localScale);

            var exit = Find<BossDoorExitBehavior>();
            Assert.True(exit.doorBehaviour.isClosed);
            // Ten times the maximum health kills at once; every other active mob, any summoned
            // Gunther included, is killed too, from a list taken before the kills start.
            health.TakeDamage(health.MaxHealth * 10, 0, 2);
            foreach (var g in Engine.SceneObjects().Select(o => o.GetComponent<MobHealthHandler>()).Where(m => m != null && m.gameObject.activeInHierarchy).ToList())
                g.TakeDamage(g.MaxHealth * 10, 0, 2);
            Assert.Contains("popupTitle: Door Unlocked!", play.Do("wait 0.5", "show"));
            Assert.False(exit.doorBehaviour.isClosed);
            Assert.Equal(1, PlayerPrefs.GetInt("0bk"));
            // The kill key was saved as 1 before, so this kill raises it to 2 (0bgk1 for Gummy),
            // while 0bk and the 0mc key for the boss are set to 1.
            Assert.Equal(2, PlayerPrefs.GetInt("0" + key + "1"));
            Assert.Equal(1, PlayerPrefs.GetInt("0mc" + boss + "1"));
        }

        [Fact]
        public void TheExitOpensOnlyWhenTheBossIsDeadNotWhenHisMinionsAre()
        {
            // Floor 20 is the Ice King's.
            using var play = Run(20);
            var king = EnterBossRoom(play);
            // The same 30 % blow as on the boss floor sets off the summons.
            king.TakeDamage(king.MaxHealth * 0.3f, 0, 2);
            var exit = Find<BossDoorExitBehavior>();
            // Two summoned Gunthers are killed in turn; 2 s after each the door is still closed
            // and one enemy, the king, is counted alive.
            for (int i = 0; i < 2; i++)
            {
                var gunther = Gunther(play);
                gunther.TakeDamage(gunther.MaxHealth * 10, 0, 2);
                play.Do("wait 2");
                Assert.True(exit.doorBehaviour.isClosed);
                Assert.Equal(1, GlobalVars.enemiesAlive);
            }
            // No wait follows, so the king's death opens the exit at once.
            king.TakeDamage(king.MaxHealth * 10, 0, 2);
            Assert.False(exit.doorBehaviour.isClosed);
        }

        [Fact]
        public void ThePauseMenuTogglesSoundAndScreenAndLeadsBackToTheMenu()
        {
            using var play = Run(1);
            // Pausing sets the time scale to 0.
            var shown = play.Do("send IngameHandler PauseButton", "wait 0.5", "show");
            Assert.Equal(0, Time.timeScale);
            Assert.Contains("PauseHandler/pausedLabel: Paused", shown);
            Assert.Contains("generalContentHud/fullscreenToggleLabel: On", shown);
            // All three toggles are flipped in one go; music off also brings the playlist master
            // volume to 0.
            shown = play.Do("send PauseHandler ToggleMusic", "send PauseHandler ToggleSFX", "send PauseHandler ToggleFullscreen", "wait 0.1", "show");
            Assert.Contains("musicToggle: [Sound-Toggle-Off]", shown);
            Assert.Contains("sfxToggle: [Sound-Toggle-Off]", shown);
            Assert.Contains("fullscreenToggleLabel: Off", shown);
            Assert.Equal(0, MasterAudio.PlaylistMasterVolume);
            play.Do("send IngameHandler PauseButton", "wait 0.5");
            Assert.Equal(1, Time.timeScale);

            // Leaving for the menu from the pause menu asks for confirmation; afterwards the
            // player holder is gone and the time scale is 1 again, although the game was left
            // while paused.
            play.Do("send IngameHandler PauseButton", "send PauseHandler MenuButton", "wait 0.5", "send PopupHandler ConfirmButton", "wait 2");
            Assert.Equal("0.2 - Menu", Application.loadedLevelName);
            Assert.Null(GameObject.Find("_PlayerHolder"));
            Assert.Equal(1, Time.timeScale);
            // After the restart both mutes and windowed mode are still in force, so the toggles
            // were kept.
            play.Restart();
            play.Do("wait 1");
            Assert.True(GlobalVars.isMusicMuted && GlobalVars.isSFXMuted);
            Assert.False(Screen.fullScreen);
        }

        [Fact]
        public void TimeStandsStillWhilePaused()
        {
            using var play = Run(1);
            // The first mob in the scene is used, with the player placed 6 units behind it in z so
            // that, once awake, it chases.
            var mob = Engine.SceneObjects().Select(g => g.GetComponent<MobHealthHandler>()).First(m => m != null);
            Player.transform.position = mob.transform.position + new Vector3(0, 0, -6);
            // 100 damage and then a potion, so the potion cooldown sprite has a fill that is
            // running down.
            Player.GetComponent<HealthHandler>().TakeDamage(100, 0, 2);
            play.Do("press Alpha1", "wait 0.5");
            var hud = Find<IngameHandler>();
            float time = Time.time, fill = hud.potionCooldownSprite.fillAmount;
            Vector3 player = Player.transform.position, chaser = mob.transform.position;
            // While paused, 1 s of arrow and 2 s of waiting change nothing: not the game time, the
            // player, the mob or the cooldown fill.
            play.Do("send IngameHandler PauseButton", "press RightArrow 1", "wait 2");
            Assert.Equal(time, Time.time);
            Assert.Equal(player, Player.transform.position);
            Assert.Equal(chaser, mob.transform.position);
            Assert.Equal(fill, hud.potionCooldownSprite.fillAmount);
            // One unpaused second moves the mob and runs the cooldown down.
            play.Do("send IngameHandler PauseButton", "wait 1");
            Assert.NotEqual(chaser, mob.transform.position);
            Assert.True(hud.potionCooldownSprite.fillAmount < fill);
        }

        [Fact]
        public void TheTutorialFloorRunsItsStepsAndLeadsToTheFirstFloor()
        {
            // A fresh first slot with the intro skipped goes straight into the tutorial floor
            // Dungeon00t.
            using var play = new Play();
            play.Do("wait 1", "send SlotSelectionHandler FirstSlot", "wait 1", "send IntroHandler SkipIntro", "wait 2",
                "send HomeHandler PlayButton", "send HomeHandler StartButton", "wait 1");
            Assert.Equal("Dungeon00t", Application.loadedLevelName);
            var tutorial = GameTutorialHandler.Instance;
            var health = Player.GetComponent<HealthHandler>();
            var hud = Find<IngameHandler>().hudTweeners[0].gameObject;
            // The tutorial opens with the player locked and the HUD hidden, until the first
            // confirm and 6 s of waiting.
            Assert.Contains("primaryThinkingLabel: Yes, first time!", play.WaitFor("primaryThinkingLabel"));
            Assert.True(health.IsMovementLocked && health.IsSpellLocked);
            Assert.False(hud.activeSelf);

            play.Do("send GameTutorialHandler ConfirmButton", "wait 6");
            Assert.False(health.IsMovementLocked || health.IsSpellLocked);
            var mobs = Engine.SceneObjects().Select(g => g.GetComponent<MobHealthHandler>()).Where(m => m != null).ToList();
            // Walk puts the player one unit above the helper marked with each step and expects the
            // step count one higher, so Walk(2, 3, 4) leaves it at 5.
            void Walk(params int[] steps)
            {
                foreach (var step in steps)
                {
                    Player.transform.position = Engine.SceneObjects().Select(g => g.GetComponent<GameTutorialHelper>())
                        .First(h => h != null && h.stepToWork == step).transform.position + Vector3.up;
                    play.Do("wait 0.5");
                    Assert.Equal(step + 1, tutorial.TutorialStep);
                }
            }
            // Kill wakes and kills the nearest living mobs, up to count of them, each after 0.1 s
            // awake, then waits 0.5 s for the tutorial to move on.
            void Kill(int count)
            {
                foreach (var mob in mobs.Where(m => !m.Dead).OrderBy(m => (m.transform.position - Player.transform.position).sqrMagnitude).Take(count).ToList())
                {
                    mob.gameObject.SetActive(true);
                    play.Do("wait 0.1");
                    mob.TakeDamage(mob.MaxHealth * 10, 0, 2);
                }
                play.Do("wait 0.5");
            }
            // Movement, then the two wizards behind the first monster door, which opens.
            Walk(2, 3, 4);
            Assert.True(hud.activeSelf);
            Kill(2);
            Walk(6, 7, 8);
            Kill(6);
            Walk(10, 11);
            // The trap chest blows up, the potions are refilled, and drinking one opens the next door.
            var chest = Find<GameTutorialChest>();
            // Two units off the chest in x and one up, from where E opens it.
            Player.transform.position = chest.transform.position + new Vector3(2, 1, 0);
            play.Do("wait 0.5", "press E", "wait 1");
            Assert.Equal(13, tutorial.TutorialStep);
            // A mob nearby may have hit too.
            Assert.True(health.Health <= health.MaxHealth - 250);
            Assert.Equal(5, PlayerStats.playerPotions);
            play.Do("press Alpha1", "wait 1");
            Assert.Equal(14, tutorial.TutorialStep);
            Walk(14, 15);
            Kill(1);
            // After the last mob, the popup's OK and 2 s bring step 17.
            play.Do("send PopupHandler OkButton", "wait 2");
            Assert.Equal(17, tutorial.TutorialStep);

            var door = Find<NextLevelDoorBehavior>();
            // E is pressed four units along the door's up axis, then the player is put on the door
            // itself, which brings step 18 with movement locked.
            Player.transform.position = door.transform.position + door.transform.up * 4 + Vector3.up;
            play.Do("wait 0.5", "press E", "wait 1");
            Player.transform.position = door.transform.position + Vector3.up;
            play.Do("wait 2");
            Assert.Equal(18, tutorial.TutorialStep);
            Assert.True(health.IsMovementLocked);
            // Four OKs 3 s apart and 4 s more end the tutorial: 0rgpt is set, the first real floor
            // Dungeon00 loads and the player can move.
            for (int i = 0; i < 4; i++) play.Do("wait 3", "send GameTutorialHandler OkButton");
            play.Do("wait 4");
            Assert.Equal(1, PlayerPrefs.GetInt("0rgpt"));
            Assert.Equal("Dungeon00", Application.loadedLevelName);
            Assert.False(health.IsMovementLocked);
        }
    }
}
