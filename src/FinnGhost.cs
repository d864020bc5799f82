/*
 * Turns the character into a ghost for a set time. Start spawns two particle effects and records
 * the character's current materials, in a fixed order, alongside ghost replacements for the skin
 * and weapons. CallSkill starts RunSkill, which locks movement, faces the target or locks
 * rotation, plays the animation and releases control in two steps. GhostDamage swaps in the ghost
 * materials, moves the object to the ghost layer and starts FinishSpell. After timePerTicks
 * seconds, FinishSpell restores the materials and layer using the same indices.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DarkTonic.MasterAudio;


public class FinnGhost : SkillTemplate {
	#region components
	Transform myTransform;
	GameObject myGameobject;
	FinnSkillHandler finnSkillHandler;
	
	/// <summary>
	/// Character renderers come first, then weapon renderers. originalMats holds their starting
	/// materials in this same order, one per renderer.
	/// </summary>
	List<Renderer> charRenderers;
	List<Renderer> weaponRenderers;
	List<Material> originalMats;
	/// <summary>
	/// Index 0 holds the skin material, 1 the primary weapon and 2 the secondary, which is present
	/// only when a secondary is equipped.
	/// </summary>
	List<Material> newMats;
	
	ParticleHandler ghostParticles;
	ParticleHandler ghostEndParticles;
	#endregion

	
	#region initKeeper
	protected override void Awake() {
		skillId = 10035;
		base.Awake();
		
		myTransform = transform;
		finnSkillHandler = skillHandler as FinnSkillHandler;
		
		charRenderers = new List<Renderer>();
		weaponRenderers = new List<Renderer>();
		originalMats = new List<Material>();
		newMats = new List<Material>();
	}
	
	void Start() {
		GameObject temp = (GameObject)Object.Instantiate(skillList[0].prefabs[0]);
		// The looping ghost particles sit at the health handler's middle placeholder, while the
		// end burst below sits at the character root.
		temp.transform.parent = GetComponent<HealthHandler>().placeholderMiddle;
		temp.transform.localPosition = Vector3.zero;
		ghostParticles = temp.GetComponent<ParticleHandler>();

		temp = (GameObject)Object.Instantiate(skillList[0].prefabs[1]);
		temp.transform.parent = myTransform;
		temp.transform.localPosition = Vector3.zero;
		ghostEndParticles = temp.GetComponent<ParticleHandler>();
		
		//skin/primaryweap/secondaryweap
		newMats.Add((Material)Resources.Load("Finn-Ghost-Mat-"+PlayerStats.currentCharacter.characterSkin.ToString("d2"), typeof(Material)));
		newMats.Add((Material)Resources.Load("Finn-Weapons-Ghost-Mat", typeof(Material)));
		// A nonzero secondary id adds a third material. From here on, newMats.Count >= 3 acts as
		// the has-secondary test for both the renderers and the originals.
		if(finnSkillHandler.playerCharHandler.SecondaryWeaponId != 0) {
			newMats.Add((Material)Resources.Load("Finn-Weapons-Ghost-Mat", typeof(Material)));
		}
				
		// Only renderers beneath the first child that carries an AnimatorEventHandler get the
		// ghost skin.
		Renderer[] charRenderersTemp = myTransform.GetComponentInChildren<AnimatorEventHandler>().transform.GetComponentsInChildren<Renderer>();
		
		for(byte i = 0; i < charRenderersTemp.Length; i++) {
			charRenderers.Add(charRenderersTemp[i]);
		}
		
		weaponRenderers.Add(finnSkillHandler.mainHandWeaponHolder[0].GetComponentInChildren<Renderer>());
		if(newMats.Count >= 3) {
			weaponRenderers.Add(finnSkillHandler.offHandWeaponHolder[0].GetComponentInChildren<Renderer>());
		}
		
		for(byte i = 0; i < charRenderersTemp.Length; i++) {
			originalMats.Add(charRenderers[i].material);
		}
		// Weapon originals follow the character ones. With 4 character renderers, the main-hand
		// material is at index 4 and the off-hand at 5, and FinishSpell relies on this layout.
		originalMats.Add(weaponRenderers[0].material);
		if(newMats.Count >= 3) {
			originalMats.Add(weaponRenderers[1].material);
		}
		
		NewLevelLoaded();
	}
	
	void NewLevelLoaded() {
		//if master audio creator doesn't exist then instantiate it
		if(!MasterAudio.SoundGroupExists("Finn-Ghost")) {
			Object.Instantiate((GameObject)Resources.Load("Finn-Ghost-SG-Creator", typeof(GameObject)));	
		}
	}
	#endregion
			

	#region skillKeepers
	public override void CallSkill (Vector3 targetPosition) {		
		base.CallSkill(targetPosition);
		StartCoroutine(RunSkill(targetPosition));
	}
	
	IEnumerator RunSkill(Vector3 targetPosition) {
		skillHandler.InAction = true;
		
		StartCoroutine(skillHandler.RunSpecialCooldown(skillList[0].cooldown));
		IngameHandler.Instance.StartCooldown(2, skillList[0].cooldown);
				
		skillHandler.HPHandler.ApplyMovementLock();
		// A zero target means there is no aim point, so rotation is frozen. Otherwise the
		// character turns toward the target. The end of RunSkill undoes whichever branch ran.
		if(targetPosition == Vector3.zero) {
			skillHandler.HPHandler.ApplyRotationLock();
		} else {
			skillHandler.CharMover.PositionToLookAt = targetPosition;
		}
		
		skillHandler.MyAnimator.SetInteger("SkillType", 5); //play skill animation

		yield return null;
		
		// After one frame the animator is moving to the skill state, so the next state on layer 2
		// gives the clip length that the waits below are based on.
		float waitTime = skillHandler.MyAnimator.GetNextAnimatorStateInfo(2).length;
		
		skillHandler.MyAnimator.SetInteger("SkillType", 0);
		
		MasterAudio.PlaySoundAndForget("Finn-Ghost");
		
		// Control returns at 60% of the clip and the locks lift at 80%. For example, a 1.5 s clip
		// clears InAction at 0.9 s and the locks at 1.2 s.
		yield return new WaitForSeconds(waitTime*0.6f);
		skillHandler.InAction = false;
		yield return new WaitForSeconds(waitTime*0.2f);
		
		if(targetPosition == Vector3.zero) {
			skillHandler.HPHandler.RemoveRotationLock();
		} else {
			skillHandler.CharMover.PositionToLookAt = Vector3.zero;
		}
		
		skillHandler.HPHandler.RemoveMovementLock();
	}
	
	void GhostDamage() {
		for(byte i = 0; i < charRenderers.Count; i++) {
			charRenderers[i].material = newMats[0];
		}
		weaponRenderers[0].material = newMats[1];
		if(weaponRenderers.Count > 1) {
			weaponRenderers[1].material = newMats[2];
		}
		
		gameObject.layer = 22; //ghost

		ghostParticles.Play(true);
		
		StartCoroutine(FinishSpell());
	}
	
	IEnumerator FinishSpell() {
		// The ghost form lasts timePerTicks seconds. The end sound and particles fire at 92% and
		// the materials return at 100%, so 5 s gives 4.6 s and 5 s.
		yield return new WaitForSeconds(skillList[0].timePerTicks*0.92f);
		MasterAudio.PlaySoundAndForget("Finn-Ghost-End");
		ghostEndParticles.Play(true);
		
		yield return new WaitForSeconds(skillList[0].timePerTicks*0.08f);
		
		for(byte i = 0; i < charRenderers.Count; i++) {
			charRenderers[i].material = originalMats[i];
		}
		weaponRenderers[0].material = originalMats[charRenderers.Count];
		if(weaponRenderers.Count > 1) {
			weaponRenderers[1].material = originalMats[charRenderers.Count+1];
		}
		
		gameObject.layer = 10; //player
		
		ghostParticles.Stop(true);
	}
	#endregion
}
