/*
 * Base for every power-up. It copies per-type stats from DataStore by powerUpIndex, counts stacks,
 * and exposes the displayed stats. Subclasses set powerUpIndex before calling base.Awake and build
 * their current stats in AddStack overrides.
 */
using UnityEngine;

public class PowerUpBase : MonoBehaviour
{
	protected float[] powerUpStats;
	protected float[] powerUpCurrentStats;
	protected int stacks;
	protected int powerUpIndex;

	public float[] PowerUpCurrentStats {
		get {
			return powerUpCurrentStats;
		}
	}
	
	public int Stacks {
		get {
			return stacks;
		}
	}

	public int PowerUpIndex {
		get {
			return powerUpIndex;
		}
	}

	protected virtual void Awake ()
	{
		float[] dataStoreStats = DataStore.Instance.GetPowerUpStats(powerUpIndex);
		// Copying into a new array lets subclasses overwrite entries without writing into the
		// array GetPowerUpStats returned.
		powerUpStats = new float[dataStoreStats.Length];
		
		for (byte i = 0; i < dataStoreStats.Length; i++) {
			powerUpStats[i] = dataStoreStats[i];
		}
	}

	public virtual void AddStack (int numberOfStacks)
	{
		// Stacks accumulate across pickups; overrides call this first and then derive values from
		// the new total.
		stacks += numberOfStacks;
	}
}
