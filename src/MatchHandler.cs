/*
 * Ends or advances a dungeon run. RestartGame reports the run to GlobalStats and loads a menu.
 * NextLevel reports how the floor went, raises the level, stores the deepest level for each player
 * slot and loads a random dungeon scene.
 */
using UnityEngine;

#pragma warning disable 0618

public class MatchHandler : MonoBehaviour
{
	static MatchHandler instance;
	
	public static MatchHandler Instance
	{
		get
		{
			// Falls back to a scene search when Awake has not set the instance or the last one was
			// destroyed.
			if(instance == null)
			{
				instance = (MatchHandler)FindObjectOfType(typeof(MatchHandler));
			}

			return instance;
		}
	}


	// Use this for initialization
	void Awake ()
	{
		instance = this;
	}
	
	void OnDestroy()
	{
		instance = null;
	}

	public void RestartGame()
	{
		// Manda o resultado da run para as horas.
		GlobalStats.RunEnded();
		GlobalStats.LevelEnded(GlobalVars.currentDungeonLevel, Time.timeSinceLevelLoad, false);

		// The tutorial menu loads while any of the four tutorial flags is still unset.
		if (!GlobalVars.ranBuffsTutorial || !GlobalVars.ranMissionsTutorial || !GlobalVars.ranShopTutorial || !GlobalVars.ranSkillsTutorial)
		{
			SceneChanger.Instance.LoadScene("0.2 - Menu Tutorial");
		
		}
		else
		{
			SceneChanger.Instance.LoadScene("0.2 - Menu");
		}
	
	}

	public void NextLevel()
	{
		//Pega as horas e varias outras coisas.
		GlobalStats.LevelEnded(GlobalVars.currentDungeonLevel, Time.timeSinceLevelLoad, true);
		// A floor with no enemy left counts as cleared, and one where every enemy still lives
		// counts as peaceful; the cleared test runs first, so a floor with zero enemies counts as
		// cleared.
		if (GlobalVars.enemiesAlive == 0)
		{
			GlobalStats.ClearedFloorBeaten(GlobalVars.lastRandomTileset);
		}
		else if (GlobalVars.totalEnemiesInLevel == GlobalVars.enemiesAlive)
		{
			GlobalStats.PeacefulFloorBeaten(GlobalVars.lastRandomTileset);
		}
		else
		{
			GlobalStats.FloorBeaten(GlobalVars.lastRandomTileset);
		}

		GlobalVars.currentDungeonLevel++;
		// The saved deepest level defaults to 1 and is only ever raised here.
		if (PlayerPrefs.GetInt(PlayerStats.playerSlotString + "dd", 1) < GlobalVars.currentDungeonLevel)
		{
			PlayerPrefs.SetInt(PlayerStats.playerSlotString + "dd", GlobalVars.currentDungeonLevel);
		}
		
		NewRandomLevel();
	}
	// Gera uma nova sala aleatoria (bosses sao especiais).
	void NewRandomLevel()
	{
		string boss = string.Empty;
		
		// Multiples of 30 are tested first, so level 60 gets KeeOth, 40 gets IceKing and 50 gets
		// Gummy.
		if (GlobalVars.currentDungeonLevel % 30 == 0)
		{
			boss = "KeeOth";
		}
		else if (GlobalVars.currentDungeonLevel % 20 == 0)
		{
			boss = "IceKing";
		}
		else if (GlobalVars.currentDungeonLevel % 10 == 0)
		{
			boss = "Gummy";
		}
		
		int rand = Random.Range(0,3);
		// Picks tileset 0, 1 or 2 but never the last one; on level 40 after tileset 1 this loads
		// Dungeon00IceKing or Dungeon02IceKing.
		while (rand == GlobalVars.lastRandomTileset)
		{
			rand = Random.Range(0,3);
		}
		
		GlobalVars.lastRandomTileset = rand;
		
		SceneChanger.Instance.LoadScene("Dungeon" + rand.ToString("d2") + boss);
	}
}
