using UnityEngine;

/// <summary>
/// Boss room entrance: opens when the player reaches the open trigger and locks for good once the
/// close trigger fires.
/// </summary>
public class BossDoorEntranceBehavior : MonoBehaviour
{
	public GenericDoorBehavior doorBehaviour; //the door walking behaviour
	
	public BossDoorEntranceOpenHelper helperOpen; //the play with this object, this will control the opening behaviour
	public BossDoorEntranceCloseHelper helperClose; //the play wih this object, this will control the closing behaviour
	
	private bool hasClosed; //this only allows for closing the door once;
	
	/// <summary>
	/// Both helpers must be assigned in the inspector; their trigger handlers call back into this
	/// object and fail if the link was never set.
	/// </summary>
	private void Awake()
	{
		helperOpen.Behavior = this;
		helperClose.Behavior = this;
	}
	
	public void OpenDoor()
	{
		// After the door has closed once, the open trigger is ignored for the rest of the object's
		// life.
		if(hasClosed)
			return; //as soon as the door closes it wont react anymore to the playing opening the door
		
		if(doorBehaviour.isClosed)
		{
			//open the door
			doorBehaviour.OpenDoor();
		}
	}
	
	public void CloseDoor()
	{
		if(hasClosed)
			return; //this is to allow the door to close only once, so player cannot open the door again after it has closed
		
		// hasClosed is only set when a close actually happened, so a close trigger hit before the
		// door opened does not lock it.
		if(!doorBehaviour.isClosed)
		{
			doorBehaviour.CloseDoor();
			hasClosed = true; //this sentries locking the doors
		}
	}
}
