/*
 * Opens a chest on interaction. A locked chest first spends one player key, then the chest fires
 * the success event, plays its open animation, counts the opening and fades its light in. Start
 * stores the light's inspector intensity and zeroes it, so the open coroutine can ramp back up to
 * that stored value.
 */
using System.Collections;
using UnityEngine;

public class GenericChestBehavior : GenericInteractiveObject
{
	public Light chestLight;
	/// <summary>
	/// Target brightness captured in Start; the light starts dark and is faded up to this on
	/// opening.
	/// </summary>
	private float lightIntensity;
	public ParticleHandler chestParticlesContinuous;
	
	public GameObject minimapLockedIcon;
	
	public bool isClosed = true;
	
	protected override void Start()
	{
		objectType = InteractiveObjectsHandler.ObjectTypes.Chest;
		base.Start();
		
		// Set after base.Start, so it overrides the inspector value for every chest.
		isOneShot = true;
		
		if(chestLight)
		{
			lightIntensity = chestLight.intensity;
			chestLight.intensity = 0;
			chestLight.enabled = false;
		}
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
					
					OpenChest();
				}
				else//send a locked feedback because we dont have keys
				{
					// Without a key only the Locked trigger plays; the chest stays closed and
					// locked.
					myAnimator.SetTrigger("Locked");
				}
			}
			else
			{
				OpenChest();
			}
		}
	}
	
	protected virtual void OpenChest()
	{
		if(isOneShot)
			SetInteractive(false);
		
		SuccessfulInteract();
		
		isClosed = false;

		if(myAnimator != null)
			myAnimator.SetBool("Open", true);
		
		if(myAnimation != null)
			myAnimation.Play("Open");
		
		// Runs even when isOneShot is false, so an opened chest always leaves the interaction
		// list.
		SetInteractive(false);
		
		StartCoroutine(RunOpenChest());
		
		GlobalStats.ChestOpened();
	}
	
	private IEnumerator RunOpenChest()
	{
		if(chestParticlesContinuous)
			chestParticlesContinuous.Play(true);
		
		// A chest with no light assigned has nothing more to show, as Start also allows.
		if(!chestLight)
			yield break;
		chestLight.enabled = true;
		
		while(chestLight.intensity < lightIntensity)
		{
			// Adds the full target per second, so the fade takes about one second. For example, a
			// target of 2 rises by 2 each second. The last frame can overshoot the target
			// slightly.
			chestLight.intensity += Time.deltaTime * lightIntensity;
			yield return null;
		}
	}
}
