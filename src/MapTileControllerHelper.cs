/*
 * Passes its renderer becoming visible on to the controller, or removes itself once that
 * controller is gone.
 */
using UnityEngine;


#pragma warning disable 0618

public class MapTileControllerHelper : MonoBehaviour
{
	[HideInInspector]public MapTileController myController;
	
	void OnBecameVisible()
	{
		if (myController != null)
		{
			myController.TurnTileOn();
		}
		else
		{
			Destroy(this);
		}
	}
}
