/*
 * On each attack proc raised by the character's CharacterSkillHandler, may call down chained
 * lightning. From the hit target the chain jumps to the nearest new collider on layerToProc within
 * chainRadius. Each link gets a pooled strike and a sound, and a LineRenderer ray is drawn through
 * the links and flickered by RunRay. AddStack derives proc chance, damage and radius from the
 * stats loaded in Awake. Subclasses set the layer mask and pool settings before calling
 * base.Awake.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PULightningStrike : PowerUpBase
{
	float chainRadius;
	float procChance;
	protected LayerMask layerToProc;

	//Strike variables
	GameObject lightningStrikePrefab;
	ObjectRecycler lightningStrike;
	InstantAttackHandler[] lightningStrikeHandler;

	//Ray variables
	GameObject lightningStrikeRayPrefab;
	protected GameObject lightningStrikeRayInstance;
	LineRenderer lightningStrikeRay;
	Material lightningStrikeRayMat;

	//Other Variables
	Transform myTransform;
	HealthHandler myHealthHandler;
	CharacterSkillHandler mySkillHandler;

	List<Transform> targetsList;
	//Prefab Name Strings
	protected string lightningStrikePrefabEnd = "PowerUps/PU-Lightning-Strike";
	protected string lightningStrikePrefabParentName = "_PlayerHolder";
	protected string lightningStrikePrefabContainerName = "Finn-LightningStrike";
	protected string lightningStrikeWeaponPrefabEnd = "PowerUps/PU-Lightning-Strike-Weapon";
	protected int lightningStrikePrefabQuantity = 20;

	protected override void Awake ()
	{
		powerUpIndex = 103;
		base.Awake ();

		powerUpCurrentStats = new float[3];
		// Third displayed stat is the fixed total of targets a chain can hit.
		powerUpCurrentStats [2] = 4;

		// The sound group is created from its creator prefab only when it does not exist yet.
		if (!MasterAudio.SoundGroupExists ("Lightning-Short-Hit")) {
			Instantiate (Resources.Load ("Lightning-Short-Hit-SG-Creator", typeof(GameObject)));
		}

		lightningStrikePrefab = (GameObject)Resources.Load (lightningStrikePrefabEnd, typeof(GameObject));

		myHealthHandler = GetComponent<HealthHandler> ();

		mySkillHandler = GetComponent<CharacterSkillHandler> ();
		
		myTransform = transform;
		
		targetsList = new List<Transform> ();

		lightningStrikeRayPrefab = (GameObject)Resources.Load ("PowerUps/PU-Lightning-Strike-Ray", typeof(GameObject));

		lightningStrikeRayInstance = (GameObject)Instantiate (lightningStrikeRayPrefab, myTransform.position, Quaternion.identity);
		lightningStrikeRay = lightningStrikeRayInstance.GetComponent<LineRenderer> ();
		lightningStrikeRayMat = lightningStrikeRay.material;

		lightningStrikeRay.enabled = false;

		lightningStrike = new ObjectRecycler ();

		// Pool name, container and size come from fields that subclasses overwrite before
		// base.Awake.
		lightningStrike.CreatePool (lightningStrikePrefabParentName, lightningStrikePrefabContainerName, lightningStrikePrefab, lightningStrikePrefabQuantity);

		lightningStrikeHandler = new InstantAttackHandler[lightningStrike.all.Count];

		// This damage is the unscaled base; AddStack overwrites it with the stacked value.
		for (byte i = 0; i < lightningStrike.all.Count; i++) {
			lightningStrikeHandler [i] = lightningStrike.all [i].GetComponent<InstantAttackHandler> ();
			lightningStrikeHandler [i].Damage = powerUpStats[0];
			lightningStrikeHandler [i].AttackHandlerDuration = 1.0f;
			lightningStrikeHandler [i].gameObject.transform.localScale = Vector3.one;
			lightningStrikeHandler [i].CasterHealthHandler = myHealthHandler;
			lightningStrikeHandler [i].CanReflectDamage = false;
			lightningStrikeHandler [i].CanLeechLife = false;
		}
	}

	void Start ()
	{
		lightningStrikeRayInstance.transform.parent = myTransform.parent;
	}

	void OnEnable ()
	{
		mySkillHandler.onAttackProc += ProcAttack;
	}
	
	void OnDisable ()
	{
		if (mySkillHandler != null) {
			mySkillHandler.onAttackProc -= ProcAttack;
		}
	}

	void ProcAttack (HealthHandler targetHealthHandler)
	{
		// The int overload returns 0 to 99, so a procChance of 10 passes on rolls 0 to 10, 11
		// times in 100.
		if (Random.Range (0, 100) > procChance) {
			return;
		}

		targetsList.Add (targetHealthHandler.transform);

		// There are at most three jumps. A jump runs only if the previous step added a target;
		// otherwise the count no longer matches i and the loop ends.
		for (byte i = 0; i < 3; i++) {
			if (targetsList.Count - 1 != i) {
				break;
			}

			Vector3 targetPosition = targetsList [i].position;
			Collider[] targetsColliders = Physics.OverlapSphere (targetPosition, chainRadius, layerToProc);

			if (targetsColliders.Length > 0) {
				int closestTargetId = -1;
				float closestTargetDistance = Mathf.Infinity;
				float distanceDelta = 0;
				
				for (byte t = 0; t < targetsColliders.Length; t++) {
					// Linked targets, the first included, are skipped; squared distance is enough
					// to rank closeness.
					if (!targetsList.Contains (targetsColliders [t].transform)) {
						distanceDelta = (targetsColliders [t].transform.position - targetPosition).sqrMagnitude;
						if (distanceDelta < closestTargetDistance) {
							closestTargetDistance = distanceDelta;
							closestTargetId = t;
						}
					}
				}

				if (closestTargetId != -1)
					targetsList.Add(targetsColliders[closestTargetId].transform);
			}
		}
		
		// One vertex per target, set before SetPosition fills them one unit above each target.
		lightningStrikeRay.SetVertexCount (targetsList.Count);

		for (byte i = 0; i < targetsList.Count; i++) {
			MasterAudio.PlaySound3DAndForget ("Lightning-Short-Hit", targetsList[i]);
			//Invokar um pooled Strike no target
			lightningStrike.Spawn (targetsList[i].position, Quaternion.identity);
			//Setar os vertices da lightning ray
			lightningStrikeRay.SetPosition (i, targetsList [i].position + Vector3.up);
		}
		
		// A later proc restarts the ray, so an earlier one cannot hide it mid-flicker.
		StopCoroutine ("RunRay");
		StartCoroutine ("RunRay");
		
		// A fresh list lets the next proc start empty; the ray keeps the positions already set.
		targetsList = new List<Transform> ();
	}
	
	/// <summary>
	/// Shows the ray for three cycles of three texture offsets, 0.05 seconds each, about 0.45
	/// seconds in all, then hides it.
	/// </summary>
	IEnumerator RunRay ()
	{
		lightningStrikeRay.enabled = true;
		
		for (byte i = 0; i < 3; i++) {
			lightningStrikeRayMat.SetTextureOffset ("_MainTex", Vector2.zero);
			yield return new WaitForSeconds (0.05f);
			lightningStrikeRayMat.SetTextureOffset ("_MainTex", new Vector2 (0.3f, 0));
			yield return new WaitForSeconds (0.05f);
			lightningStrikeRayMat.SetTextureOffset ("_MainTex", new Vector2 (0.6f, 0.0f));
			yield return new WaitForSeconds (0.05f);
		}
		
		lightningStrikeRay.enabled = false;
	}

	/// <summary>
	/// Stats 0, 1 and 2 hold base damage, radius and chance, and stats 3, 4 and 5 hold their growth
	/// per extra stack. A chance of 10 with growth 0.2 at three stacks gives 10 × (1 + 2 × 0.2) =
	/// 14.
	/// </summary>
	public override void AddStack (int numberOfStacks)
	{
		base.AddStack (numberOfStacks);
		
		powerUpCurrentStats[0] = (powerUpStats[2] * (1 + (stacks - 1) * powerUpStats[5]));
		powerUpCurrentStats[1] = powerUpStats[0] * (1 + (stacks - 1) * powerUpStats[3]);

		for (byte i = 0; i < lightningStrike.all.Count; i++) {
			lightningStrikeHandler [i].Damage = powerUpCurrentStats[1];
		}
		
		chainRadius = powerUpStats [1] * (1 + (stacks - 1) * powerUpStats[4]);
		procChance = powerUpStats [2] * (1 + (stacks - 1) * powerUpStats[5]);
	}
}
