using UnityEngine;

// helper script to be attached to empty triggers that detects player enter 
public class GameTutorialHelper : MonoBehaviour 
{
	public int stepToWork;

	void OnTriggerEnter()
	{
		// Advances only when the player enters on the matching step, so a trigger works once per
		// run.
		if(GameTutorialHandler.Instance.TutorialStep == stepToWork)
		{
			GameTutorialHandler.Instance.NextStep();
		}
	}
}
