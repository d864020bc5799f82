/*
 * Wraps a particle system and its child systems, turning emission on and off and deactivating the
 * GameObject once the particles have died out. Play reactivates the object, enables emission on
 * every system and plays; a non-looping system then schedules deactivation. Stop disables emission
 * and schedules the same deactivation. Awake caches components only once, guarded by myGO, so Play
 * can run it if called first.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ParticleHandler : MonoBehaviour
{

    private ParticleSystem mySystem;
    private ParticleSystem[] mySystems;
    private GameObject myGO;

    private bool particlesActive;
    public bool ParticlesActive
    {
        get { return particlesActive; }
    }

    void Awake()
    {
        if (myGO == null)
        {
            myGO = gameObject;
            mySystem = GetComponent<ParticleSystem>();
            mySystems = GetComponentsInChildren<ParticleSystem>();
            // Systems that do not play on awake start out stopped and inactive.
            if (!mySystem.playOnAwake)
                InstantDisable();
        }
    }

    public void InstantDisable()
    {
        Stop();
        myGO.SetActive(false);
    }

    public void Play(bool withChildren = true)
    {
        if (myGO == null)
            Awake();
        StopAllCoroutines();
        particlesActive = true;

        if (!myGO.activeInHierarchy)
            myGO.SetActive(true);
        for (byte i = 0; i < mySystems.Length; i++)
        {
            mySystems[i].enableEmission = true;
        }
        mySystem.Play(withChildren);
        if (!mySystem.loop)
            DisableParticles();
    }
    public void Stop(bool withChildren = true)
    {
        if (!myGO.activeInHierarchy)
            return;
        // If emission is already off, Stop does nothing, so repeated calls don't restart the
        // pending deactivation.
        if (!mySystem.enableEmission)
            return;
        particlesActive = false;

        for (byte i = 0; i < mySystems.Length; i++)
        {
            mySystems[i].enableEmission = false;
        }
        DisableParticles();
    }

    Job disableJob;
    public void DisableParticles()
    {
        if (!myGO.activeInHierarchy)
            return;
        // Only one deactivation is pending; a new call restarts the wait.
        if (disableJob != null && disableJob.IsRunning)
            disableJob.StopJob();
        if (mySystem != null)
            disableJob = Job.Make(RunDisableParticles());
    }
    IEnumerator RunDisableParticles()
    {
        yield return new WaitForSeconds(mySystem.duration);

        for (int i = 0; i < mySystems.Length; i++)
        {
            // Polls once a second, so deactivation can lag up to a second after the last particle
            // dies.
            while (mySystems[i].particleCount != 0)
            {
                yield return new WaitForSeconds(1f);
            }
        }
        myGO.SetActive(false);
    }
}
