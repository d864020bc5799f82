/*
 * Reveals a minimap tile the first time a child helper reports that it became visible. Awake hides
 * the tile at zero scale and hands itself to every helper. TurnTileOn grows the tile to full size
 * over 0.2 seconds, then removes the helpers and this controller while leaving the tile shown.
 */
using UnityEngine;
using System.Collections;


#pragma warning disable 0618

public class MapTileController : MonoBehaviour
{
	public GameObject mapTile;
	public bool isFixedRotation;
	public Vector3 targetEulerRotation;

	MapTileControllerHelper[] myHelper;
	
	void Awake ()
	{
		mapTile.SetActive(false);
		mapTile.transform.localScale = Vector3.zero;
		
		myHelper = GetComponentsInChildren<MapTileControllerHelper>();
		
		for (int i = 0 ; i < myHelper.Length ; i++)
		{
			myHelper[i].myController = this;
		}

		if (isFixedRotation)
		{
			FixedRotationMinimapIcon();
		}
	}

	public void TurnTileOn()
	{
		// The active check means only the first helper to become visible starts the reveal.
		if (!mapTile.activeSelf)
		{
			mapTile.SetActive(true);
			TweenScale.Begin(mapTile, 0.2f, Vector3.one);
			StartCoroutine(RunTurnTileOn());
		}
	}
	
	IEnumerator RunTurnTileOn()
	{
		yield return new WaitForSeconds(0.2f);
		
		for (int i = 0 ; i < myHelper.Length ; i++)
		{
			Destroy(myHelper[i]);
		}
		
		Destroy(this);
	}

	void FlipMinimapIcon()
	{
		mapTile.transform.localEulerAngles += new Vector3(0, 0, 180);
	}

	void FixedRotationMinimapIcon()
	{
		mapTile.transform.rotation = Quaternion.Euler(targetEulerRotation);
	}
}
