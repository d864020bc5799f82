using UnityEngine;

/// <summary>
/// Hole volume that deals full max health as damage to anything with a HealthHandler inside it.
/// </summary>
public class DungeonKiller : MonoBehaviour
{
	void OnTriggerStay(Collider col)
	{
		HealthHandler hh = col.GetComponent<HealthHandler>();
		if(hh == null)
			return;
		
		// Damage only while alive, and the hole-kill stat once, on the step that kills.
		if(hh.Dead)
			return;
		hh.TakeDamage(hh.MaxHealth, 0.1f, 2, false);
		
		MobHealthHandler mhh = col.GetComponent<MobHealthHandler>();
		if(mhh != null && hh.Dead)
			GlobalStats.EnemyKillHole(mhh.charType);
	}
}
