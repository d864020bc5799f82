/*
 * Keeps a boss exit door shut from Awake until a monster kill leaves no enemies alive, then opens
 * it. The kill subscription exists only while the component is enabled.
 */
using UnityEngine;

public class BossDoorExitBehavior : MonoBehaviour
{
	public GenericDoorBehavior doorBehaviour; //the door walking behaviour
	
	public void Awake()
	{
		if(!doorBehaviour.isClosed)
			doorBehaviour.CloseDoor();
	}
	
	void OnEnable()
	{
		PlayerStats.onMonsterKilled += CheckForEnemies;
	}
	
	void OnDisable()
	{
		PlayerStats.onMonsterKilled-= CheckForEnemies;
	}
	
	void CheckForEnemies ()
	{
		// At or below zero counts as cleared, so the door still opens if the count has dipped
		// below zero.
		if(GlobalVars.enemiesAlive <= 0)
			OpenDoor();
	}
	
	public void OpenDoor()
	{
		if(doorBehaviour.isClosed)
		{
			//open the door
			doorBehaviour.OpenDoor();
		}
	}
}
