/*
 * Attaches sprint particles to the character and, every LateUpdate, plays them while grounded and
 * not dashing and stops them otherwise.
 */
using UnityEngine;

public class PUSprint : PowerUpBase
{
	GameObject sprintParticlePrefabs;
	ParticleHandler myParticles;
	Transform myTransform;
	CharacterMover myMover;
	private bool particlesInitialized;

	protected override void Awake ()
	{
		powerUpIndex = 102;
		base.Awake ();
		
		powerUpCurrentStats = new float[1];

		// Must be set before InitializeParticles, which uses the transform, and before LateUpdate
		// reads the mover.
		myMover = GetComponent<CharacterMover> ();

		myTransform = transform;

		InitializeParticles ();
	}

	protected virtual void InitializeParticles ()
	{
        sprintParticlePrefabs = (GameObject)Resources.Load("PowerUps/PU-Sprint", typeof(GameObject));

		GameObject sprintParticlesInstance = (GameObject)Instantiate (sprintParticlePrefabs, myTransform.position, myTransform.rotation);

		myParticles = sprintParticlesInstance.GetComponent<ParticleHandler> ();
		sprintParticlesInstance.transform.parent = myTransform;

		// LateUpdate does nothing until this is set, so an override of this method must set it to
		// get the toggling.
		particlesInitialized = true;
	}

	void LateUpdate ()
	{
		if (!particlesInitialized) {
			return;
		}

		if (!myMover.Grounded || myMover.SkillHandler.Dashing) {
			// Checking ParticlesActive keeps Stop and Play from being called again on every frame.
			if (myParticles.ParticlesActive) {
				myParticles.Stop (true);
			}
		} else {
			if(!myParticles.ParticlesActive) {
				myParticles.Play (true);
			}
		}
	}
}
