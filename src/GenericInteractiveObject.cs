/*
 * Base for chests and doors the player can use. Awake finds the animator, the legacy animation and
 * the trigger among the children, links the trigger back to this object, and hides the hover icon.
 * The trigger adds the object to the shared handler's list, and subclasses override Interact.
 * SetInteractive hides the trigger and removes the object from that list. The hover icon scales in
 * and out over 0.2 s, and hiding deactivates it only after its shrink tween ends.
 */
using System.Collections;
using UnityEngine;

public class GenericInteractiveObject : MonoBehaviour
{
	//================================================================================================//
	//================================================================================================//
	#region Delegates
	
	public delegate void OnSuccessfullInteract();
	/// <summary>
	/// Raised through SuccessfulInteract by subclasses when an interaction takes effect, not on a
	/// locked attempt.
	/// </summary>
	public event OnSuccessfullInteract onSuccessfulInteract;
	
	#endregion
	//================================================================================================//
	//================================================================================================//
	#region Variables
	
	public Transform interactiveIconPivot;
	
	public GameObject lockedIcon;
	public GameObject unlockedIcon;
	
	/// <summary>
	/// Lets TurnOffIcon skip its work when no icon is showing.
	/// </summary>
	private bool isIconOpen;

	public bool isLocked;
	
	public bool isOneShot;

	/// <summary>
	/// Set by every Interact call, including failed locked attempts.
	/// </summary>
	protected bool hasTriggered;
	
	protected Animator myAnimator;
	
	protected Animation myAnimation;
	
	protected GenericInteractiveTrigger myTrigger;
	
	/// <summary>
	/// Read once in Awake to hide the trigger; later changed through SetInteractive or the
	/// property.
	/// </summary>
	public bool isInteractive = true;
	
	protected InteractiveObjectsHandler.ObjectTypes objectType;
	
	#endregion
	//================================================================================================//
	//================================================================================================//
	#region Properties
	
	public bool IsInteractive 
	{
		get {return isInteractive;} 
		set {isInteractive = value;}
	}
	
	public InteractiveObjectsHandler.ObjectTypes ObjectType
	{
		get {return objectType;}
	}
	
	#endregion
	//================================================================================================//
	//================================================================================================//
	#region Methods
	
	protected virtual void Awake() 
	{
		myAnimator = GetComponentInChildren<Animator>();
		
		myAnimation = GetComponentInChildren<Animation>();
		
		myTrigger = GetComponentInChildren<GenericInteractiveTrigger>();
		
		// Objects without a child trigger are never added to the handler's list.
		if(myTrigger != null)
		{
			myTrigger.MyObject = this;
			
			if(!isInteractive)
				myTrigger.gameObject.SetActive(false);
		}
		
		// Starts at zero scale so the first TurnOnIcon tween grows it from nothing.
		interactiveIconPivot.transform.localScale = Vector3.zero;
		interactiveIconPivot.gameObject.SetActive(false);
	}
	
	protected virtual void Start()
	{
		// Turns the icon to match the main camera's rotation once, at start.
		interactiveIconPivot.rotation = Camera.main.transform.rotation;
	}
	
	public virtual void Interact()
	{
		hasTriggered = true;
	}
	
	public void SetInteractive(bool newInteractivity)
	{
		// Without a trigger the call does nothing, and isInteractive is left unchanged too.
		if(myTrigger == null) return;
		
		isInteractive = newInteractivity;
		
		if(isInteractive)
		{
			myTrigger.gameObject.SetActive(true);
		}
		else
		{
			myTrigger.gameObject.SetActive(false);
			
			// Also drops the object from the handler's list, so it can no longer be picked as
			// closest.
			myTrigger.RemoveInteractiveObject();
		}
	}
	
	protected void SuccessfulInteract()
	{
		if(onSuccessfulInteract != null)
			onSuccessfulInteract();
	}
	
	//visual feedback
	public void TurnOnIcon()
	{
		// Cancels a pending delayed hide, so re-showing within 0.2 s isn't undone by the earlier
		// coroutine; string-based stop matches the string-based start.
		StopCoroutine("RunTurnOffIcon");
		
		if(isLocked)
		{
			lockedIcon.SetActive(true);
			unlockedIcon.SetActive(false);
		}
		else
		{
			lockedIcon.SetActive(false);
			unlockedIcon.SetActive(true);
		}


		interactiveIconPivot.gameObject.SetActive(true);
		
		// Scales up to full size over 0.2 s from wherever the last tween left it.
		TweenScale.Begin(interactiveIconPivot.gameObject, 0.2f, Vector3.one);

		
		isIconOpen = true;
	}
	
	public void TurnOffIcon()
	{
		if(!isIconOpen) return;
		
		// Deactivation waits 0.2 s, the tween length, so the shrink is seen before the icon turns
		// off.
		StartCoroutine("RunTurnOffIcon");
		
		TweenScale.Begin(interactiveIconPivot.gameObject, 0.2f, Vector3.zero);

		
		isIconOpen = false;
	}
	
	private IEnumerator RunTurnOffIcon()
	{
		yield return new WaitForSeconds(0.2f);
		
		interactiveIconPivot.gameObject.SetActive(false);

	}
	#endregion
	//================================================================================================//
	//================================================================================================//
}
