/*
 * Counts a cleared floor only if no damage was taken on that floor. Taking damage sets fail, and a
 * cleared floor then skips CheckObjective and clears fail.
 */
using UnityEngine;


#pragma warning disable 0618

public class MissionExpert : MissionRootClass
{
	bool fail;
	
	void OnEnable()
	{
		GlobalStats.onFloorBeatenCleared += CheckObjective;
		GlobalStats.onDamageTaken += MissionInvalid;
		GlobalStats.onFloorBeaten += FloorEnded;
		GlobalStats.onFloorBeatenPeaceful += FloorEnded;
		GlobalStats.onRunEnded += FloorEnded;
	}
	
	/// <summary>
	/// A floor left uncleared, or a run that ends, takes its failure with it.
	/// </summary>
	void FloorEnded()
	{
		fail = false;
	}
	
	void MissionInvalid(float dmg)
	{
		fail = true;
	}
	
	/// <summary>
	/// For example, taking a hit on floor 3 and clearing it gives no progress, but a clean clear of
	/// floor 4 counts.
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
		GlobalStats.onDamageTaken -= MissionInvalid;
		GlobalStats.onFloorBeaten -= FloorEnded;
		GlobalStats.onFloorBeatenPeaceful -= FloorEnded;
		GlobalStats.onRunEnded -= FloorEnded;
	}
}
