/*
 * Counts a beaten floor of any kind only if no damage was taken since the previous floor event.
 * Taking damage sets fail, and CheckObjective then skips one floor and clears fail.
 */
using UnityEngine;


#pragma warning disable 0618

public class MissionImmune : MissionRootClass
{
	bool fail;
	
	void OnEnable()
	{
		GlobalStats.onFloorBeatenCleared += CheckObjective;
		GlobalStats.onFloorBeaten += CheckObjective;
		GlobalStats.onFloorBeatenPeaceful += CheckObjective;
		GlobalStats.onDamageTaken += MissionInvalid;
		GlobalStats.onRunEnded += RunEnded;
	}
	
	/// <summary>
	/// A run that ends takes the failure of its last floor with it.
	/// </summary>
	void RunEnded()
	{
		fail = false;
	}
	
	void MissionInvalid(float dmg)
	{
		fail = true;
	}
	
	/// <summary>
	/// One hit costs only the floor it happened on: a hit on floor 3 gives nothing for floor 3, and
	/// a clean floor 4 counts.
	/// </summary>
	protected override void CheckObjective()
	{
		if (fail)
		{
			fail = false;
			return;
		}
		base.CheckObjective();
	}
	
	void OnDestroy()
	{
		GlobalStats.onFloorBeatenCleared -= CheckObjective;
		GlobalStats.onFloorBeaten -= CheckObjective;
		GlobalStats.onFloorBeatenPeaceful -= CheckObjective;
		GlobalStats.onDamageTaken -= MissionInvalid;
		GlobalStats.onRunEnded -= RunEnded;
	}
}
