/*
 * Each gold pickup adds its amount less one to progress before CheckObjective runs, so collecting
 * 5 gold adds 4 here.
 */
using UnityEngine;


#pragma warning disable 0618

public class MissionGold : MissionRootClass
{
	void OnEnable()
	{
		GlobalStats.onGoldCollected += CollectGold;
	}
	
	void CollectGold(int quantity)
	{
		currentProgress += quantity - 1;
		
		CheckObjective();
	}

	void OnDestroy()
	{
		GlobalStats.onGoldCollected -= CollectGold;
	}
}
