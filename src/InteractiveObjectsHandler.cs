/*
 * Holds the objects the player can currently reach, filled and emptied by the triggers, and picks
 * the closest interactive one to a position. ClosestInteractiveObject records the chosen index,
 * and SendInteractionMessage later calls Interact on that index once, then clears it. These must
 * be called in that order, with the list unchanged between the two calls. The instance is set in
 * Awake, cleared in OnDestroy, and otherwise found lazily in the scene.
 */
using System.Collections.Generic;
using UnityEngine;

public class InteractiveObjectsHandler : MonoBehaviour
{
	public enum ObjectTypes
	{
		Chest,
		Door,
		EndingDoor
	}
	
	//================================================================================================//
	//================================================================================================//
	#region Variables
	[HideInInspector] public List<GenericInteractiveObject> interactiveObjects;
	private static InteractiveObjectsHandler instance;
	
	/// <summary>
	/// Index from the last closest query, or -1 when none was found or it has already been used.
	/// </summary>
	private int lastClosestObject = -1;
	
	#endregion
	//================================================================================================//
	//================================================================================================//
	#region Properties
	
	public static InteractiveObjectsHandler Instance
	{
		get
		{
			if (instance == null)
				instance = FindObjectOfType(typeof(InteractiveObjectsHandler)) as InteractiveObjectsHandler;
			
			return instance;
		}
	}
	#endregion
	//================================================================================================//
	//================================================================================================//
	#region Methods
	
	void Awake()
	{
		instance = this;
	}
	
	void OnDestroy()
	{
		instance = null;
	}

	void OnLevelWasLoaded(int level)
	{
		// Entries from the previous scene are dropped on load, since their objects no longer
		// exist, and so is the target found among them.
		interactiveObjects.Clear();
		lastClosestObject = -1;
	}
	
	public GenericInteractiveObject ClosestInteractiveObject(Vector3 casterPos)
	{
		int closestIndex = -1;
		
		float closestDist = float.PositiveInfinity; 
		
		float tempDist = 0;
		
		for (byte i = 0; i < interactiveObjects.Count; i++)
		{
			if(!interactiveObjects[i].IsInteractive)
				continue;
			
			// Squared distance gives the same order as real distance without a square root. For
			// example, offsets (3,4) and (5,0) both give 25.
			tempDist = (casterPos - interactiveObjects[i].transform.position).sqrMagnitude;
			
			// Strict less-than keeps the earliest entry when two are equally close.
			if(tempDist < closestDist)
			{
				closestIndex = i;
				closestDist = tempDist;
			}
		}
		
		
		lastClosestObject = closestIndex;
		
		// An empty list, or one with no interactive entries, leaves -1 and returns null.
		if(closestIndex != -1)
			return interactiveObjects[closestIndex];
		else
			return null;
	}
	
	public void SendInteractionMessage()
	{
		if(lastClosestObject == -1)
			return;
		
		interactiveObjects[lastClosestObject].Interact();
		
		// Clearing after the call means each query allows at most one interaction.
		lastClosestObject = -1;
	}
	
	#endregion
	//================================================================================================//
	//================================================================================================//
}
