/*
 * An exit door that opens on interaction, spending a key if locked, and disables its ground
 * collider 0.3 s after opening. While enabled it listens for monster kills. When no enemies remain
 * and the player holds no key, it unlocks itself, shows a popup and freezes time until the popup's
 * OK handler restores it.
 */
using System.Collections;
using UnityEngine;

public class NextLevelDoorBehavior : GenericInteractiveObject
{
	public Collider groundCollider;
	
	public GameObject minimapLockedIcon;
	
	protected override void Start()
	{
		objectType = InteractiveObjectsHandler.ObjectTypes.EndingDoor;
		
		if(isLocked)
			minimapLockedIcon.SetActive(true);
		else
			minimapLockedIcon.SetActive(false);
		
		base.Start();
	}
	
	void OnEnable()
	{
		PlayerStats.onMonsterKilled += CheckEnemies;
	}
	
	void OnDisable()
	{
		PlayerStats.onMonsterKilled-= CheckEnemies;
	}

	
	private void CheckEnemies ()
	{
		// Runs on every monster kill; a door already open, with a key or by itself, is left as it is.
		if(isLocked && GlobalVars.enemiesAlive == 0 && PlayerStats.playerKeys == 0)
		{
			isLocked = false;
			
			minimapLockedIcon.SetActive(false);
			
			// The two strings are taken from fixed entries of the language dictionary's generic
			// strings.
			PopupHandler.Instance.OpenPopup(LanguageDictionary.genericStrings[1004], LanguageDictionary.genericStrings[1005], false);
			
			PopupHandler.Instance.onOk += ConfirmUnlock;
			
			// A time scale of 0 pauses the game until ConfirmUnlock sets it back to 1.
			Time.timeScale = 0;
		}
	}
	
	void  ConfirmUnlock ()
	{
		// Unsubscribes first, so a later popup's OK doesn't run this again.
		PopupHandler.Instance.onOk -= ConfirmUnlock;

		Time.timeScale = 1;
	}

	
	public override void Interact()
	{
		base.Interact();
		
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
				// Only the sound and the Locked trigger play; the door stays locked.
				MasterAudio.PlaySoundAndForget("Trap-Door-Locked");
				myAnimator.SetTrigger("Locked");
			}
		}
		else
		{
			// An unlocked door reopens on each interaction unless isOneShot has hidden its
			// trigger.
			OpenDoor();
		}
	}
	
	private void OpenDoor()
	{
		MasterAudio.PlaySoundAndForget("Trap-Door-Open");
		
		if(isOneShot)
			SetInteractive(false);
		
		SuccessfulInteract();
		
		if(myAnimator != null)
			myAnimator.SetTrigger("Open"); //this opens the door;
		
		if(myAnimation != null)
			myAnimation.Play("Open"); //this opens the door;
		
		StartCoroutine(DelayedColliderDeactivation());
	}
	
	private IEnumerator DelayedColliderDeactivation()
	{
		// WaitForSeconds uses scaled time, so a paused game also delays the collider switch.
		yield return new WaitForSeconds(0.3f);
		
		groundCollider.enabled = false;
	}
}
