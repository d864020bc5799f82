/*
 * Loads a meteor prefab from Resources and builds an ObjectRecycler pool from it once, then places
 * meteors through that pool. CreateMeteors must run before SpawnMeteor, because meteorContainer
 * stays null until then.
 */
using System;
using UnityEngine;

public class HazardHandler : MonoBehaviour
{
	private GameObject meteorPrefab;
	private ObjectRecycler meteorContainer;
	private bool meteorsCreated;
	private static HazardHandler instance;

	public static HazardHandler Instance
	{
		get
		{
			// Instance is set only here, so each lookup searches the scene until a HazardHandler
			// is found; with none present it returns null.
			if (instance == null)
			{
				instance = UnityEngine.Object.FindObjectOfType(typeof(HazardHandler)) as HazardHandler;
			}
			return instance;
		}
	}

	public void CreateMeteors()
	{
		// The flag turns repeated calls into no-ops, so the prefab load and pool creation happen
		// once.
		if (!meteorsCreated)
		{
			meteorsCreated = true;
			meteorPrefab = (GameObject)Resources.Load("Meteor-Holder", typeof(GameObject));
			meteorContainer = new ObjectRecycler();
			meteorContainer.CreatePool("_HazardsHolder", "MeteorTreasureTrap", meteorPrefab, 100);
		}
	}

	public void SpawnMeteor(Vector3 position, Quaternion rotation)
	{
		meteorContainer.Spawn(position, rotation);
	}
}
