/*
 * A melee mob that adds a weapon trail, ground-bash particles and a bash sound. Awake creates the
 * bash sound group from bashCreator only when it is missing, so GroundBashParticles can play it.
 */
using UnityEngine;

public class Warrior1SkillHandler : MobMeleeSkillHandler {
	public ParticleHandler groundBashParticles;
	public ParticleHandler weaponTrailParticles;
	
	public string bashSG;
	public GameObject bashCreator;

	//===================================================================================
	// PROTECTED
	//===================================================================================
	protected override void Awake () {
		base.Awake();

		if(!string.IsNullOrEmpty(bashSG)) {
			if(!MasterAudio.SoundGroupExists(bashSG)) {
				Instantiate(bashCreator);
			}
		}
	}

	// ===================================================================================
	// PUBLIC
	// ===================================================================================
	public void StartWeaponParticles() {
		// The trail is optional; start and stop do nothing without one.
		if(weaponTrailParticles != null) {
			weaponTrailParticles.Play(true);
		}
	}

	public void StopWeaponParticles() {
		if(weaponTrailParticles != null) {
			weaponTrailParticles.Stop(true);
		}
	}

	public void GroundBashParticles() {
		// Unlike the trail, groundBashParticles has no null check and must be assigned.
		MasterAudio.PlaySound3DAndForget(bashSG, myTransform);
		groundBashParticles.Play(true);
	}
}
