/*
 * Relays every trigger entry to the entrance behaviour that registered itself here in its Awake,
 * asking it to close the door.
 */
using UnityEngine;

public class BossDoorEntranceCloseHelper : MonoBehaviour
{
	private BossDoorEntranceBehavior behavior;
	
	public BossDoorEntranceBehavior Behavior
	{
		set {behavior = value;}
	}
	
	private void OnTriggerEnter()
	{
		behavior.CloseDoor();
	}
}
