/*
 * Surrounds a character with orbiting fire orbs, one per stack. The orbs are children of a
 * separate holder object. LateUpdate moves the holder onto the character and spins it one degree
 * per frame around Y until the character's HealthHandler reports death. AddStack recomputes the
 * displayed stats, spawns any missing orbs, spreads them evenly and sets their damage. The death
 * event permanently destroys every orb's attack handler.
 */
using UnityEngine;
using System.Collections.Generic;

public class PUFireOrb : PowerUpBase
{
	//Speed do orbital
	Vector3 speed = new Vector3 (0, 1, 0);

	//Fireorb Variables
	GameObject fireOrbPrefab;
	List<Transform> activeOrbs;
	List<EndlessRechargeableAttackHandler> activeOrbsHandlers;
	protected Transform orbHolder;
	protected Transform myTransform;
	private HealthHandler myHealthHandler;
    private float rechargeTime = 5.0f;
	
	//Prefabostring
    protected string fireOrbPrefabEnd = "PowerUps/PU-Fire-Orb";

	protected override void Awake ()
	{
        // Set before base.Awake, which loads powerUpStats from DataStore by this index.
        powerUpIndex = 101;
        base.Awake();

		powerUpCurrentStats = new float[2];
		
		myTransform = transform;

		fireOrbPrefab = (GameObject)Resources.Load (fireOrbPrefabEnd, typeof(GameObject));

		// The holder is not a child of the character, so the character's rotation does not turn
		// the orbs; LateUpdate copies only the position.
		orbHolder = new GameObject ("_PU-Fire-Orb-Holder").transform;
		orbHolder.transform.position = myTransform.position;

		myHealthHandler = GetComponent<HealthHandler> ();

		activeOrbs = new List<Transform> ();
        activeOrbsHandlers = new List<EndlessRechargeableAttackHandler>();
	}

	void OnEnable ()
	{
		myHealthHandler.onDeath += OnDeath;
	}
	
	void OnDisable ()
	{
		if (myHealthHandler != null) {
			myHealthHandler.onDeath -= OnDeath;
		}
	}

	public void LateUpdate ()
	{	
		if (myHealthHandler.Dead) {
			return;
		}
		
		orbHolder.transform.position = myTransform.position;
		orbHolder.transform.eulerAngles += speed;
	}

	public override void AddStack (int numberOfStacks)
	{
		base.AddStack (numberOfStacks);
		
		powerUpCurrentStats[0] = stacks; 
		// Damage grows linearly per extra stack: with base 10 and growth 0.5, three stacks give 10
		// × (1 + 2 × 0.5) = 20.
		powerUpCurrentStats[1] = powerUpStats [0] * (1 + (stacks - 1) * powerUpStats[2]);

		if (activeOrbs.Count < stacks) {
			for (int i = activeOrbs.Count; i < stacks; i++) {
				GameObject fireOrbInstance = (GameObject)Instantiate (fireOrbPrefab, myTransform.position, Quaternion.identity);
		        
				fireOrbInstance.transform.parent = orbHolder;
				activeOrbs.Add (fireOrbInstance.transform);
                activeOrbsHandlers.Add(fireOrbInstance.GetComponent<EndlessRechargeableAttackHandler>());
                activeOrbsHandlers[activeOrbsHandlers.Count - 1].CasterHealthHandler = myHealthHandler;
                activeOrbsHandlers[activeOrbsHandlers.Count - 1].RechargeTime = rechargeTime;
			}
		}
		
		// Each pass turns the holder by 360 / count degrees (integer division) and then places the
		// next orb at the same world offset. Earlier orbs are carried round with the holder, so
		// three orbs end 120 degrees apart.
		for (byte i = 0; i < activeOrbs.Count; i++) {
			orbHolder.localEulerAngles += new Vector3 (0, 360 / activeOrbs.Count, 0);
			activeOrbs[i].position = myTransform.position + new Vector3(powerUpStats[1], 1, 0);
			activeOrbsHandlers[i].Damage = powerUpCurrentStats[1];
			// Every call restarts a two-second ping-pong bob on each orb model's parent, with a
			// random sideways offset.
			UITweener myTween = TweenPosition.Begin (activeOrbsHandlers[i].model[0].transform.parent.gameObject, 2, activeOrbsHandlers[i].model[0].transform.parent.localPosition + new Vector3 (Random.Range (-1f, 1f), 0.5f, 0));
			myTween.ignoreTimeScale = false;
			myTween.style = UITweener.Style.PingPong;
			myTween.method = UITweener.Method.EaseInOut;
		}

		// Zeroing the holder's rotation turns all orbs together and keeps their spacing.
		orbHolder.localEulerAngles = Vector3.zero;
	}

	void OnDeath ()
	{
		for (byte i = 0; i < activeOrbsHandlers.Count; i++) {
			activeOrbsHandlers[i].PermanentlyDestroy ();
		}
	}
}
