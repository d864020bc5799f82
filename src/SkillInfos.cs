using UnityEngine;

/// <summary>
/// Serializable so it can be edited in the inspector as part of talent data.
/// </summary>
[System.Serializable]
public class SkillInfos
{
	public float damage;
	public float force;

	public float radius;
	public float range;
	public float speed;

	public float cooldown;

	public float ticks;
	public float timePerTicks;

	public int animationAttackId;
	
	public GameObject[] prefabs;

	public SoundGroupCreator sgOnEnable;
	public SoundGroupCreator sgOnHit;
	public SoundGroupCreator sgOnDestroy;

	// Will be used just to code side when character has an skill or weapon that provides different amounts of debuffs depending on what's equipped. For example, combat knife providing bleeding and crossbow cannon also providing critical.
	public bool active = true;
	
	public DebuffInformation[] debuffs;
	public FavoredStatusInformation[] favoredTargets;
	
	bool onCooldown = false;
	/// <summary>
	/// Runtime-only flag. The private backing field is not serialized by Unity.
	/// </summary>
	public bool OnCooldown
	{
		get{return onCooldown;}
		set{onCooldown = value;}
	}
}
