/*
 * Drives the game through a Play session. Every test starts a run with EnterDungeon, and most
 * place the player in front of a chosen mob with Face. The test then sends key presses, waits and
 * messages through play.Do. It checks health, saved PlayerPrefs values, static game counters and
 * the text that "show" prints. Player and PlayerHealth are looked up through Play.Player on each
 * use, so they always follow the current session. The using declaration in each test disposes its
 * play when the test ends, even after a failed assertion.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>Fighting, skills, potions, holes and game over on a floor reached through the menu,
    /// run from the host; then what they rest on: ammo, cooldowns, the experience to the next level
    /// and the refund of a potion at full health.</summary>
    public class CombatTests
    {
        /// <summary>Starts a run on floor 1 from the first slot, with the extra saved keys given.</summary>
        static Play EnterDungeon(params string[] keys)
        {
            // Missions drawn at random would pay experience of their own, even in the menu.
            var play = Play.EnterDungeon(Play.QuietMissions.Concat(keys).ToArray());
            // And no hit is critical.
            Player.myAttributes.criticalChance = 0;
            return play;
        }

        static PlayerCharacterHandler Player => Play.Player;

        static HealthHandler PlayerHealth => Player.GetComponent<HealthHandler>();

        /// <summary>Whether a point is on open floor: ground under it and no wall.</summary>
        static bool OnFloor(Vector3 p) =>
            Physics.Raycast(p + Vector3.up, Vector3.down, 3, 1 << LayerMask.NameToLayer("Ground")) && !Physics.CheckSphere(p + Vector3.up, 0.6f, 1 << LayerMask.NameToLayer("Wall"));

        /// <summary>Puts the player a given distance south of a plain mob that stands on open floor,
        /// the one farthest from the others, facing it, so the mob wakes.</summary>
        static MobHealthHandler Face(Play play, float distance = 1.5f)
        {
            // This list is both the pool of candidates and the set of others for the distance
            // ranking below.
            var mobs = Engine.SceneObjects().Select(g => g.GetComponent<MobHealthHandler>()).Where(m => m != null).ToList();
            // The floor must be open at each whole step from 2 north of the mob southward. For
            // distance 1.5, (int)1.5 + 3 = 4 gives checks at z offsets 2, 1, 0 and -1; for
            // distance 5 they run from 2 to -5. First throws when no mob qualifies, and Min throws
            // on an empty sequence when the scene has a single mob.
            var mob = mobs.Where(m => (m.charType == HealthHandler.CharacterType.Knight || m.charType == HealthHandler.CharacterType.Skeleton)
                    && Enumerable.Range(0, (int)distance + 3).All(d => OnFloor(m.transform.position + new Vector3(0, 0, 2 - d))))
                .OrderByDescending(m => mobs.Where(o => o != m).Min(o => (o.transform.position - m.transform.position).magnitude)).First();
            // South means lower z, and the identity rotation faces +z, toward the mob.
            Player.transform.position = mob.transform.position - new Vector3(0, 0, distance);
            Player.transform.rotation = Quaternion.identity;
            play.Do("wait 0.5");
            return mob;
        }

        [Fact]
        public void AMobHitWithTheSwordFightsBackAndItsDeathGivesExperience()
        {
            using var play = EnterDungeon();
            // Five units away, so the mob must close in by itself before it can hit.
            var mob = Face(play, 5);
            // It finds the player, closes in and hits.
            play.Do("wait 3");
            Assert.InRange((mob.transform.position - Player.transform.position).magnitude, 0, 2.5f);
            Assert.True(PlayerHealth.Health < PlayerHealth.MaxHealth);
            // 550 is the full health, as the potion tests below also show; the label must already
            // show the lowered value.
            Assert.Contains("healthLabel: " + PlayerHealth.Health + "/550", play.Do("show"));

            var shown = play.Do("press Z", "wait 0.4", "show");
            // 20 for the sword times the level's attack power of 1.1.
            Assert.Equal(mob.MaxHealth - 22, mob.Health, 3);
            Assert.Contains("MobHudText(Clone)/Damage: ~22", shown);
            // "fill 0." matches any fill below full.
            Assert.Contains("MobHudText(Clone)/Health-Bar/Front: [Health-Bar] fill 0.", shown);

            play.Do("wait 0.5", "press Space");
            Assert.True(PlayerHealth.IsEvading);
            Assert.Equal(1, PlayerPrefs.GetInt("0dou"));

            // Read before the fight ends, so the drop can be compared with the number of dead
            // counted afterwards.
            float alive = GlobalVars.enemiesAlive;
            // At most 20 swings, half a second apart, stopping at the kill; if 20 are not enough,
            // the next assert fails.
            for (int i = 0; i < 20 && !mob.Dead; i++) play.Do("wait 0.5", "press Z", "wait 0.4");
            Assert.True(mob.Dead);
            // Others that came to the fight may have fallen too.
            var dead = Engine.SceneObjects().Select(g => g.GetComponent<MobCharacterHandler>()).Where(m => m != null && m.GetComponent<HealthHandler>().Dead).ToList();
            // All dead mobs count, not only the target: the live count, the saved kill count and
            // the saved experience sum all cover them.
            Assert.Equal(alive - dead.Count, GlobalVars.enemiesAlive);
            Assert.Equal(dead.Count, PlayerPrefs.GetInt("0ek"));
            Assert.Equal(dead.Sum(m => m.experienceValue), PlayerPrefs.GetFloat("0c00e"));
            Assert.Contains(Engine.SceneObjects(), g => g.name.StartsWith("Gold") && g.activeInHierarchy);
        }

        [Fact]
        public void TheSkillHitsTheMobsAroundAndCoolsDown()
        {
            using var play = EnterDungeon("0c00t00s10005=int:1", "0c00t00s10005e=int:1");
            var mob = Face(play);
            // Matches below takes a regular expression, hence the escaped brackets and dot.
            var shown = play.Do("press X", "wait 1", "show");
            Assert.True(mob.Health < mob.MaxHealth);
            Assert.Contains("MobHudText(Clone)/Debuff: ~Stunned", shown);
            Assert.Matches("SpecialSkill/specialSkillCooldown: \\[10005\\] fill 0\\.9", shown);
        }

        [Fact]
        public void ALastingSkillHitsOnEachOfItsTicks()
        {
            // Poisoning Cloud lasts 8 ticks of half a second; the first passes as the mob comes into it.
            using var play = EnterDungeon("0c00t01s10023=int:1", "0c00t01s10023e=int:1");
            // Weak, so the mob lives through them all.
            Player.myAttributes.attackPower = 0.1f;
            var mob = Face(play);
            int hits = 0;
            // Counts every call of onTakeDamage, so any other hit on the mob would raise the total
            // too.
            mob.onTakeDamage += (damage, critical) => hits++;
            play.Do("press X", "wait 6");
            Assert.Equal(7, hits);
        }

        [Fact]
        public void ASkillOrWeaponOnCooldownDoesNothingUntilItIsReady()
        {
            using var play = EnterDungeon("0c00t00s10005=int:1", "0c00t00s10005e=int:1");
            var mob = Face(play);
            // The wait lets the first use land before the health is read, so an unchanged value
            // proves that the second press did nothing.
            play.Do("press X", "wait 2");
            float health = mob.Health;
            var shown = play.Do("press X", "wait 0.5", "show");
            Assert.Contains("IngameHandler/genericMessage: ~Skill not ready yet", shown);
            // The fills imply a cooldown of about ten seconds: 0.9 after 1 s, 0.7 after 2.5 s, and
            // 0.00 after 12.5 s.
            Assert.Contains("SpecialSkill/specialSkillCooldown: [10005] fill 0.7", shown);
            Assert.Equal(health, mob.Health);
            Assert.Contains("[10005] fill 0.00", play.Do("wait 10", "show"));
            Assert.Contains("[10005] fill 0.9", play.Do("press X", "wait 1", "show"));
        }

        [Fact]
        public void AShotSpendsAmmoAndWithNoneLeftTheHudSaysSo()
        {
            using var play = EnterDungeon("0c00rwu00=int:1", "0c00rwe00=int:1", "0c00rwa00=int:2");
            var mob = Face(play, 5);
            var shown = play.Do("press Q", "wait 0.5", "press Z", "wait 0.6", "show");
            // Two stored rounds: the first shot leaves 1 and the second leaves 0.
            Assert.Equal(1, PlayerPrefs.GetInt("0c00rwa00"));
            Assert.Contains("SecondaryWeapon/secondaryWeaponAmmo: 1", shown);
            Assert.True(mob.Health < mob.MaxHealth);
            // A press at once after a shot is refused while the weapon cools down.
            Assert.Contains("~Weapon not ready yet", play.Do("press Z", "show"));
            // Waits out the cooldown before the second shot, then lets it finish.
            play.Do("wait 1", "press Z", "wait 1.5");
            Assert.Equal(0, PlayerPrefs.GetInt("0c00rwa00"));
            shown = play.Do("press Z", "show");
            Assert.Contains("IngameHandler/genericMessage: ~Not enough ammo", shown);
            Assert.Contains("SecondaryWeapon/secondaryWeaponAmmo: 0", shown);
            // The refused shot leaves the saved ammo at 0.
            Assert.Equal(0, PlayerPrefs.GetInt("0c00rwa00"));
        }

        [Fact]
        public void EnoughExperienceLevelsTheCharacterUp()
        {
            using var play = EnterDungeon("0c00e=float:950");
            var mob = Face(play);
            // These asserts run with no wait, so the level-up is done by the time TakeDamage
            // returns.
            mob.TakeDamage(mob.MaxHealth, 0, 2);
            // 950 and 100 for the kill make level 2 (1000), with 50 over.
            Assert.Equal(2, PlayerPrefs.GetInt("0c00l"));
            Assert.Equal(1, PlayerPrefs.GetInt("0c00sp"));
            Assert.Equal(50, PlayerPrefs.GetFloat("0c00e"));
            // Precision of 3 decimals; the next threshold is 1100.
            Assert.Equal(1100, PlayerStats.expToLevelUp, 3);
            var shown = play.Do("wait 0.5", "show");
            Assert.Contains("expBarLevelLabel: 2", shown);
            Assert.Contains("Level Up!", shown);
        }

        [Fact]
        public void APotionHealsHalfAndIsSpent()
        {
            using var play = EnterDungeon("0pp=int:1");
            PlayerHealth.TakeDamage(300, 0, 2);
            var shown = play.Do("press Alpha1", "wait 0.5", "show");
            // 300 off 550 leaves 250, and half of 550 restores 275, giving 525.
            Assert.Equal(525, PlayerHealth.Health);
            Assert.Equal(0, PlayerPrefs.GetInt("0pp"));
            Assert.Equal(1, PlayerPrefs.GetInt("0pou"));
            Assert.Contains("potionLabel: 0", shown);
            Assert.Contains("potionCooldownSprite: [] fill 0.9", shown);
            Assert.Contains("~Cannot eat another sandwich now", play.Do("press Alpha1", "show"));

            // Twenty seconds outlasts the cooldown, so the next refusal is for the empty stock.
            play.Do("wait 20");
            Assert.Contains("~Out of sandwiches", play.Do("press Alpha1", "wait 0.1", "show"));
            // The refused press does not raise the count.
            Assert.Equal(1, PlayerPrefs.GetInt("0pou"));
        }

        [Fact]
        public void APotionDrunkAtFullHealthIsRefunded()
        {
            using var play = EnterDungeon();
            Assert.Contains("~Health is already full!", play.Do("press Alpha1", "wait 0.5", "show"));
            // Nothing was spent: five potions in memory and in prefs, no cooldown, and a count of
            // 0.
            Assert.Equal(5, PlayerStats.playerPotions);
            Assert.False(PlayerStats.potionOnCooldown);
            Assert.Equal(5, PlayerPrefs.GetInt("0pp"));
            Assert.Equal(0, PlayerPrefs.GetInt("0pou"));
            PlayerHealth.TakeDamage(100, 0, 2);
            // Drinks through the button message rather than a key. 100 damage is less than the
            // half heal of 275, so health is capped at 550 and one potion is spent.
            play.Do("send IngameHandler PotionButton");
            Assert.Equal(550, PlayerHealth.Health);
            Assert.Equal(4, PlayerStats.playerPotions);
        }

        /// <summary>A hole (over its killer) and a floor tile beside it; as not every floor has a
        /// hole room, floors are built again until one has.</summary>
        static (Vector3 hole, Vector3 ground) HoleBesideTheFloor(Play play)
        {
            // After the 21st try, found is returned even when it is empty.
            for (int i = 0; ; i++)
            {
                // Points sit 4 above each DungeonKiller collider's center. Candidates lie 4 away
                // in each flat direction, and the first with ground within 1.5 below and no wall
                // nearby wins.
                var found = Engine.SceneObjects().Where(g => g.GetComponent<DungeonKiller>() != null)
                    .Select(g => g.collider.bounds.center + Vector3.up * 4)
                    .SelectMany(h => new[] { Vector3.left, Vector3.right, Vector3.forward, Vector3.back }.Select(d => (h, h + d * 4)))
                    .FirstOrDefault(p => Physics.Raycast(p.Item2, Vector3.down, 1.5f, 1 << LayerMask.NameToLayer("Ground")) && !Physics.CheckSphere(p.Item2, 0.6f, 1 << LayerMask.NameToLayer("Wall")));
                // The default tuple from FirstOrDefault has a zero hole, which marks that nothing
                // was found.
                if (found.Item1 != Vector3.zero || i == 20) return found;
                // Reloads the current scene to build a new floor.
                Application.LoadLevel(Application.loadedLevelName);
                play.Do("wait 0.5");
            }
        }

        [Fact]
        public void ACharacterOverAHoleFallsToItsDeath()
        {
            using var play = EnterDungeon();
            var (hole, ground) = HoleBesideTheFloor(play);
            Player.transform.position = ground;
            play.Do("wait 0.5");
            float alive = GlobalVars.enemiesAlive;
            EnemyGenerator.Instance.SpawnEnemy(hole, (GameObject)Resources.Load("Mobs/Knight"));
            play.Do("wait 2");
            // The knight spawned over the hole must fall and die within 2 s, leaving the live
            // count where it was.
            Assert.Equal(alive, GlobalVars.enemiesAlive);
            Assert.Equal(1, PlayerPrefs.GetInt("0ekh"));

            Player.transform.position = hole;
            play.Do("wait 2");
            Assert.True(PlayerHealth.Dead);
        }

        [Fact]
        public void DeathShowsTheGameOverAndItsButtonReturnsToTheMenu()
        {
            // A slot whose buffs tutorial has not run.
            using var play = EnterDungeon("0rbft=int:0");
            // Kept for the final assert: Unity's == null is true once the object is destroyed on
            // the return to the menu.
            var player = Player;
            // 1000 is well over the 550 maximum.
            PlayerHealth.TakeDamage(1000, 0, 2);
            var shown = play.Do("wait 2.5", "show");
            Assert.Equal(1, PlayerPrefs.GetInt("0dead"));
            Assert.Matches("gameOverLabel: (Ouch|Awww|Come on|Well)", shown);
            Assert.Contains(Engine.SceneObjects(), g => g.GetComponent<GameOverPortalHandler>() != null && g.activeInHierarchy);

            play.Do("send IngameHandler FinishGameOver", "wait 1");
            Assert.True(PlayerPrefs.HasKey("0ttp"));
            Assert.Equal("0.2 - Menu Tutorial", Application.loadedLevelName);
            Assert.True(player == null);
        }
    }
}
