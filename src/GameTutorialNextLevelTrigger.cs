using UnityEngine;

// Trigger that calls the next tutorial step
public class GameTutorialNextLevelTrigger : MonoBehaviour 
{
	void OnTriggerEnter()
	{
		// the last step
		GameTutorialHandler.Instance.NextStep();
	}
}
