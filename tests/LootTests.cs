using System.Collections.Generic;
using System.Linq;
using DarkTonic.MasterAudio;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>Drops, power-ups, chests, doors and special rooms on a floor reached
    /// from the menu; then a locked door without a key, and a power-up that stacks.</summary>
    public class LootTests
    {

        static Play EnterDungeon(params string[] keys) => Play.EnterDungeon(keys);

        static PlayerCharacterHandler Player => Play.Player;

        static List<T> Active<T>() where T : Component => Object.FindObjectsOfType(typeof(T)).Cast<T>().ToList();

        static List<MobHealthHandler> Mobs => Engine.SceneObjects().Select(g => g.GetComponent<MobHealthHandler>()).Where(m => m != null).ToList();

        /// <summary>Wakes the mobs, then deals each a deadly blow, as if the player had fought them.</summary>
        static void Kill(Play play, params MobHealthHandler[] mobs)
        {
            foreach (var mob in mobs) mob.gameObject.SetActive(true);
            play.Do("wait 0.1");
            foreach (var mob in mobs) mob.TakeDamage(mob.MaxHealth * 10, 0, 2, false);
        }

        /// <summary>The player steps onto the spot where the thing lies, and the frames run.</summary>
        static void WalkOnto(Play play, Component thing)
        {
            var p = Player.transform;
            p.position = new Vector3(thing.transform.position.x, p.position.y, thing.transform.position.z);
            play.Do("wait 0.2");
        }

        /// <summary>Builds floors (another one at least, if asked) until one has a special room of the kind, 50 at most.</summary>
        static void FloorWith<T>(Play play, bool another = false) where T : SpecialRoomBehaviour
        {
            for (int floors = 0; another || !Active<T>().Any(); another = false, floors++)
            {
                Assert.True(floors < 50, "no " + typeof(T).Name + " in 50 floors");
                Application.LoadLevel(Application.loadedLevelName);
                play.Do("wait 0.1");
            }
        }

        /// <summary>Stands on the door's tile, on the corridor side, and presses E.</summary>
        static GenericDoorBehavior TryTheDoor(Play play)
        {
            var door = Active<GenericDoorBehavior>().Single();
            var middle = door.doorColliders[0].bounds.center - door.transform.up * 1.5f;
            Player.transform.position = new Vector3(middle.x, Player.transform.position.y, middle.z);
            play.Do("wait 0.5", "press E", "wait 1");
            return door;
        }

        /// <summary>Stands by the prize chest, behind it (it throws its prize the other way), and presses E.</summary>
        static GenericChestBehavior OpenTheChest(Play play)
        {
            var chest = Active<GenericChestBehavior>().Single();
            var front = chest.transform.position - chest.transform.up * 1.5f;
            Player.transform.position = new Vector3(front.x, Player.transform.position.y, front.z);
            play.Do("wait 0.5", "press E", "wait 1");
            return chest;
        }

        /// <summary>Walks with held arrow keys, each a diagonal of the isometric view, until within the distance of the point,
        /// 12 seconds at most (the far corner of a 9-tile room is some 9 seconds from its door).</summary>
        static void WalkTo(Play play, Vector3 point, float within)
        {
            for (int steps = 0; steps < 120; steps++)
            {
                var to = point - Player.transform.position;
                if (new Vector2(to.x, to.z).magnitude < within) return;
                play.Do("press " + Play.ArrowToward(to) + " 0.1");
            }
        }

        /// <summary>A key dropped where the player stands is picked up.</summary>
        static void PickUpAKey(Play play)
        {
            KeyHandler.Instance.keyDropChance = 100;
            KeyHandler.Instance.SpawnKey(Player.transform.position);
            play.Do("wait 0.2");
        }

        [Fact]
        public void AMobsDeathDropsGoldAKeyAndAmmoThatThePlayerPicksUpByWalkingOverThem()
        {
            using var play = EnterDungeon("0c00rwu00=int:1", "0c00rwe00=int:1", "0c00rwa00=int:20", "0maGold500=int:1", "0maKeys5=int:1");
            var mob = Mobs[0];
            mob.GetComponent<MobCharacterHandler>().ammoDropChance = 100;
            KeyHandler.Instance.keyDropChance = 100;
            int gold = PlayerPrefs.GetInt("0pg"), collected = PlayerPrefs.GetInt("0goc"), progress = PlayerPrefs.GetInt("0mpGold500");
            Kill(play, mob);
            play.Do("wait 2");
            var drops = Active<DropItem>();
            Assert.Equal(new[] { DropItem.DropType.Gold, DropItem.DropType.Key, DropItem.DropType.Ammo }, drops.Select(d => d.type).OrderBy(t => t));
            // They lie on the floor.
            Assert.All(drops, d => Assert.InRange(d.transform.position.y, -0.5f, 0));
            int amount = drops.Single(d => d.type == DropItem.DropType.Gold).amount;

            foreach (var drop in drops) WalkOnto(play, drop);
            Assert.Empty(Active<DropItem>());
            var shown = play.Do("show");
            Assert.Contains("goldLabel: " + (gold + amount), shown);
            Assert.Contains("keysLabel: 1", shown);
            Assert.Equal(gold + amount, PlayerPrefs.GetInt("0pg"));
            // 2% of the ranged weapon's 200 rounds.
            Assert.Contains("secondaryWeaponAmmo: 24", shown);
            Assert.Equal(24, PlayerPrefs.GetInt("0c00rwa00"));
            Assert.Equal(collected + amount, PlayerPrefs.GetInt("0goc"));
            Assert.Equal(1, PlayerPrefs.GetInt("0kec"));
            Assert.Equal(progress + amount, PlayerPrefs.GetInt("0mpGold500"));
            Assert.Equal(1, PlayerPrefs.GetInt("0mpKeys5"));
        }

        [Fact]
        public void APowerUpDroppedByAMobIsPickedUpShownAndMakesThePlayerFaster()
        {
            using var play = EnterDungeon("0maSprint3=int:1", "0maBalanced1=int:1");
            var list = DataStore.Instance.powerUpList;
            DataStore.Instance.powerUpList = new[] { list.Single(p => p.powerUpName == "PUSprint") };
            var player = Player;
            Assert.Equal(1, player.myAttributes.movementSpeed, 3);
            var mob = Mobs[0];
            mob.GetComponent<MobCharacterHandler>().powerUpDropChance = 100;
            Kill(play, mob);
            play.Do("wait 1.5");
            var item = Active<PowerUpItem>().Single();
            WalkOnto(play, item);
            Assert.NotNull(player.GetComponent<PUSprintPlayer>());
            // Stepping off and back on while it fades out gives nothing more.
            play.Do("press LeftArrow 0.5", "press RightArrow 0.5");
            Assert.True(item.gameObject.activeSelf);
            var shown = play.WaitFor("powerUpStacks: x1", 6);
            Assert.Contains("IngameHandler/powerUpInfoHolder/PowerUp-Icon(Clone)/powerUpSprite: [102]", shown);
            Assert.Contains("popupTitle: Sprint", shown);
            Assert.Contains("PowerUp-Pickup", MasterAudio.Played);
            Assert.Equal(1, PlayerPrefs.GetInt("0puc"));
            Assert.Equal(1, PlayerPrefs.GetInt("0puspc"));
            Assert.Equal(1, PlayerPrefs.GetInt("0mpSprint3"));
            // One kind of power-up is not a balanced set.
            Assert.Equal(0, PlayerPrefs.GetInt("0mcBalanced1"));

            // What the mover multiplies its speed by.
            Assert.Equal(1.1f, player.myAttributes.movementSpeed, 3);
        }

        [Fact]
        public void TheKeyOpensTheGoldenRoomWhosePrizeGivesAPowerUpAndGoldAndShowersGold()
        {
            using var play = EnterDungeon(Play.QuietMissions);
            FloorWith<GoldenHoleMaze>(play);
            PickUpAKey(play);
            var door = TryTheDoor(play);
            Assert.False(door.isClosed);
            Assert.False(door.doorColliders[0].enabled);
            Assert.Equal(0, PlayerStats.playerKeys);
            Assert.Contains("Kick-Door-Open", MasterAudio.Played);

            int gold = PlayerStats.playerGold;
            var chest = OpenTheChest(play);
            Assert.False(chest.isClosed);
            Assert.Equal(1, PlayerPrefs.GetInt("0cho"));
            Assert.Contains("Open-Chest", MasterAudio.Played);
            Assert.Contains("Gold-Coins-Many", MasterAudio.Played);
            Assert.Single(Active<PowerUpItem>());
            // The prize's gold, then a coin from above onto each walkable tile, that falls to the floor.
            play.Do("wait 8");
            var coins = Active<DropItem>();
            Assert.True(coins.Count > 3, coins.Count + " coins");
            Assert.All(coins, c => Assert.InRange(c.transform.position.y, -0.5f, 0));
            int amount = coins.Sum(c => c.amount);
            foreach (var coin in coins) WalkOnto(play, coin);
            Assert.Equal(gold + amount, PlayerStats.playerGold);
            Assert.Contains("goldLabel: " + (gold + amount), play.Do("show"));
        }

        [Fact]
        public void APrizeChestThrowsItsPowerUpIntoTheRoomWhereThePlayerWalksToIt()
        {
            using var play = EnterDungeon(Play.QuietMissions);
            FloorWith<GenericTreasureTrap>(play);
            PickUpAKey(play);
            TryTheDoor(play);
            var chest = Active<GenericChestBehavior>().Single();
            WalkTo(play, chest.transform.position, 2.8f);
            play.Do("press E", "wait 2");
            Assert.False(chest.isClosed);
            WalkTo(play, Active<PowerUpItem>().Single().transform.position, 0.9f);
            Assert.NotEmpty(Player.GetComponents<PowerUpBase>());
        }

        [Fact]
        public void ALockedDoorWithoutAKeyStaysShutAndWithOneLetsIntoTheMonsterRoom()
        {
            using var play = EnterDungeon();
            FloorWith<MonsterHoleMaze>(play);
            var door = TryTheDoor(play);
            Assert.True(door.isLocked && door.isClosed);
            Assert.True(door.doorColliders[0].enabled);
            Assert.True(door.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Locked"));
            Assert.Equal(0, PlayerStats.playerKeys);

            // A monster room may roll no spawn point at all; then the next floor's is tried, 10 at most.
            int spawned = 0;
            for (int tries = 0; spawned == 0 && tries < 10; tries++)
            {
                bool first = tries == 0;
                if (!first) FloorWith<MonsterHoleMaze>(play, another: true);
                PickUpAKey(play);
                Assert.False(TryTheDoor(play).isClosed);
                float alive = GlobalVars.enemiesAlive;
                OpenTheChest(play);
                play.Do("wait 2");
                spawned = (int)(GlobalVars.enemiesAlive - alive);
            }
            Assert.InRange(spawned, 1, 15);
        }

        [Fact]
        public void TheSamePowerUpStacksOnThePlayerAndOnAMob()
        {
            using var play = EnterDungeon();
            var list = DataStore.Instance.powerUpList;
            DataStore.Instance.powerUpList = new[] { list.Single(p => p.powerUpName == "PUSprint") };
            var mobs = Mobs.Take(2).ToArray();
            foreach (var mob in mobs) mob.GetComponent<MobCharacterHandler>().powerUpDropChance = 100;
            Kill(play, mobs);
            play.Do("wait 1.5");
            foreach (var item in Active<PowerUpItem>()) WalkOnto(play, item);
            var sprint = Player.GetComponents<PowerUpBase>().Single();
            Assert.Equal(2, sprint.Stacks);
            Assert.Equal(1.2f, Player.myAttributes.movementSpeed, 3);
            var shown = play.WaitFor("powerUpStacks: x2", 12);
            Assert.Single(shown.Split('\n').Where(l => l.Contains("powerUpStacks:")));
            Assert.Equal(2, PlayerPrefs.GetInt("0puc"));

            // Three rolls of the one power-up give a mob one Sprint of three stacks.
            var knight = Resources.Load<GameObject>("Mobs/Knight");
            knight.GetComponent<MobCharacterHandler>().powerUps = 3;
            var rolled = (GameObject)Object.Instantiate(knight);
            Assert.Equal(3, rolled.GetComponent<PUSprintEnemy>().Stacks);
            Assert.Equal(1.3f, rolled.GetComponent<MobCharacterHandler>().myAttributes.movementSpeed, 3);
        }
    }
}
