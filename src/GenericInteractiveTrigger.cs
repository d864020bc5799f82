/*
 * Registers its owning interactive object in the shared handler's list while something is inside
 * its trigger volume, and removes it again on exit. GenericInteractiveObject.Awake sets the owner.
 * SetInteractive also calls RemoveInteractiveObject directly when it hides this trigger.
 */
using UnityEngine;

public class GenericInteractiveTrigger : MonoBehaviour
{
	//================================================================================================//
	//================================================================================================//
	#region Variables
	private GenericInteractiveObject myObject; //the object where i belong to
	
	#endregion
	//================================================================================================//
	//================================================================================================//
	#region Properties
	
	public GenericInteractiveObject MyObject
	{
		set {myObject = value;}
	}
	#endregion
	//================================================================================================//
	//================================================================================================//
	#region Methods
	
	private void OnTriggerEnter()
	{
		// Any collider entering adds the owner. List.Add allows duplicates, so two colliders
		// inside at once list it twice.
		AddInteractiveObject();
	}
	
	private void OnTriggerExit()
	{
		// List.Remove drops only the first match, so a second entry stays until its own exit.
		RemoveInteractiveObject();
	}
	
	public void AddInteractiveObject()
	{
		// Needs the handler to exist in the scene and the owner to be set before the first entry.
		InteractiveObjectsHandler.Instance.interactiveObjects.Add(myObject);
	}
	
	public void RemoveInteractiveObject()
	{
		InteractiveObjectsHandler.Instance.interactiveObjects.Remove(myObject);
	}
	
	#endregion
	//================================================================================================//
	//================================================================================================//
}
