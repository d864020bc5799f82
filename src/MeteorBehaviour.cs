/*
 * Drops a meteor child from 90 units above this object toward it each time the object is enabled,
 * then switches the object off after five seconds. Awake sets the missile up once.
 */
using UnityEngine;
using System.Collections;

public class MeteorBehaviour : MonoBehaviour {
	
	public ParticleHandler targetingParticle;
	
	public GameObject meteor;
	
	private MissileAttackHandler meteorHandler;
	
	private GameObject myGO;
	private Transform myTransform;
	
	void Awake() {
		myTransform = transform;
		myGO = gameObject;
		
		meteorHandler = meteor.GetComponent<MissileAttackHandler>();
		
		// Damage is 150 at level 1, plus 45 for each further level, so level 3 gives 240.
		meteorHandler.Damage = 150 + 45 * (PlayerStats.currentCharacter.characterLevel - 1);
		meteorHandler.Range = 90f;
		meteorHandler.Speed = 3.9f;
		
		meteorHandler.DestroyOnContact = false;
		meteorHandler.CanReflectDamage = false;
		meteorHandler.CanBeReflected = false; //Cannot be reflected
		meteorHandler.CanLeechLife = false;
		meteorHandler.GlobalPos = false;
		meteor.transform.localPosition = new Vector3(0f, 90f, 0f);
		meteor.SetActive(false);
	}
	
	void OnEnable() {
		targetingParticle.Play(true);
		// Aims from the meteor's raised start down to this object. OnDisable resets that start so
		// the next enable aims correctly.
		meteorHandler.Direction = (myTransform.position - meteorHandler.transform.position).normalized;
		meteor.SetActive(true);
		StartCoroutine(RunDisable());
	}
	
	IEnumerator RunDisable() {
		yield return new WaitForSeconds(5f);
		myGO.SetActive(false);
	}
	
	void OnDisable() {
		meteor.transform.localPosition = new Vector3(0f, 90f, 0f);
		meteor.SetActive(false);
	}
}
