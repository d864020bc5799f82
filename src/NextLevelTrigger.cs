/*
 * Moves on to the next level when something enters this trigger collider.
 */
using UnityEngine;

#pragma warning disable 0618

public class NextLevelTrigger : MonoBehaviour 
{
	void OnTriggerEnter()
	{
		MatchHandler.Instance.NextLevel();
	}
}
