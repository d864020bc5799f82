using UnityEngine;

// extended class for <GenericDoorBehavior> specifically for tutorial. counts monsters in the scene and opens the door
// after all dead, executes the next tutorial step
public class GameTutorialMonsterDoor : GenericDoorBehavior 
{
	private int numberOfMonstersRemaining;
	
	// start to count using this function
	public void StartCounting(int numberOfMonsters)
	{
		// A count of 0 or less never opens the door, because the check below only fires when the
		// count hits exactly zero.
		this.numberOfMonstersRemaining = numberOfMonsters;
			
		// Calling this twice subscribes twice, so each kill would count double.
		PlayerStats.onMonsterKilled += OnMonsterKilled;
	}

	void OnDestroy()
	{
		// A door gone before its monsters are dead stops counting.
		PlayerStats.onMonsterKilled -= OnMonsterKilled;
	}

	// register to global event for monster kill in <PlayerStats> and make count
	void OnMonsterKilled()
	{
		// Kills of any monster anywhere in the scene reduce this count, not only those behind this
		// door.
		numberOfMonstersRemaining--;
		
		if(numberOfMonstersRemaining == 0)
		{
			// open locked door
			OpenDoor();

			// call the next step
			GameTutorialHandler.Instance.NextStep();
			
			// unregister from global counter
			PlayerStats.onMonsterKilled -= OnMonsterKilled;
		}
	}
}
