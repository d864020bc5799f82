/*
 * Works out a boss level from the current dungeon level by taking away the two intervals in turn
 * and counting each one that fits.
 */
using UnityEngine;

public class MobBossSkillHandler : MobSkillHandler
{
	protected int bossLevel;

	protected int firstLevelInterval;

	protected int secondLevelInterval;

	protected MobCharacterHandler mobCharHandler;

	protected override void Awake()
	{
		base.Awake();

		mobCharHandler = GetComponent<MobCharacterHandler>();
	}

	protected override void Start()
	{
		base.Start();

		// E.g. dungeon level 7 with intervals 2 and 3: 7→5 (1), 5→2 (2), 2→0 (3), 0→-3 (not
		// counted), giving bossLevel 3.
		int remainingLevels = GlobalVars.currentDungeonLevel;

		while (remainingLevels > 0)
		{
			remainingLevels -= firstLevelInterval;
            if(remainingLevels >= 0)
			    bossLevel++;

			remainingLevels -= secondLevelInterval;
            if (remainingLevels >= 0)
			    bossLevel++;
		}
	}
}
