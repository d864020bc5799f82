/*
 * Opens a door on interaction, spending a key if it is locked, and closes it again on interaction
 * only when canBeClosed is set. Opening and closing drive the animator bool or the legacy
 * animation, and toggle every door collider so the doorway is passable only while open. Start
 * applies the inspector isClosed flag through the same two methods.
 */
using UnityEngine;

public class GenericDoorBehavior : GenericInteractiveObject
{
	public bool canBeClosed;
	
	public GameObject minimapLockedIcon;

	public Collider[] doorColliders;
	
	public bool isClosed = true;
	
	protected override void Start()
	{
		objectType = InteractiveObjectsHandler.ObjectTypes.Door;
		
		if(isLocked)
			minimapLockedIcon.SetActive(true);
		else
			minimapLockedIcon.SetActive(false);
		
		base.Start();
		
		// A door that starts open goes through OpenDoor, so it also plays the open sound and fires
		// the success event.
		if(isClosed)
			CloseDoor();
		else
			OpenDoor();
	}
	
	public override void Interact()
	{
		base.Interact();
		
		if(isClosed)
		{
			if(isLocked)
			{
				if(PlayerStats.playerKeys > 0)
				{
					isLocked = false;
					
					minimapLockedIcon.SetActive(false);
					
					PlayerStats.UseKey();
					
					OpenDoor();
				}
				else//send a locked feedback because we dont have keys
				{
					myAnimator.SetTrigger("Locked");
				}
			}
			else
			{
				OpenDoor();
			}
		}
		else if(canBeClosed)
		{
			CloseDoor();
		}
	}
	
	public void RemoveDoorCollider()
	{
		for (byte i = 0; i < doorColliders.Length; i++)
		{
			doorColliders[i].enabled = false;
		}
	}
	
	public void AddDoorCollider()
	{
		for (byte i = 0; i < doorColliders.Length; i++)
		{
			doorColliders[i].enabled = true;
		}
	}
	
	public void OpenDoor()
	{
		MasterAudio.PlaySoundAndForget("Kick-Door-Open");
		
		if(isOneShot)
			SetInteractive(false);
		
		SuccessfulInteract();
		
		isClosed = false;
		
		if(myAnimator != null)
			myAnimator.SetBool("Open", true); //this opens the door;
		
		if(myAnimation != null)
			myAnimation.Play("Open"); //this opens the door;

		// A door that can't be closed leaves the interaction list once open; a closable one stays
		// listed so the next interaction closes it.
		if(!canBeClosed)
			SetInteractive(false);
		
		// Disabling the colliders is what lets things pass through the open doorway.
		RemoveDoorCollider();
	}
	
	public void CloseDoor()
	{
		isClosed = true;
		
		if(myAnimator != null)
			myAnimator.SetBool("Open", false); //this closes the door;
		
		if(myAnimation != null)
			myAnimation.Play("Close"); //this closes the door;
		
		// Re-enabling the colliders makes the shut door block again.
		AddDoorCollider();
	}
}
