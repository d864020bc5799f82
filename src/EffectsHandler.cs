/*
 * A scene-wide helper for camera shake and short slow-motion. Instance finds the component in the
 * scene on first use, and Awake and OnDestroy keep that static reference in step with this object.
 * A shake adds random kicks to ShakeOffset, and LateUpdate pulls the offset back toward zero every
 * frame; other code reads the offset. SlowTime drops the time scale and lets it climb back to
 * normal, scaling the physics step along with it.
 */
using UnityEngine;
using System;
using System.Collections;

public class EffectsHandler : MonoBehaviour
{
    private float[] randomIntensity;
    private float multiplier;
    private Vector3 randomVector;
    
    private Vector3 shakeOffset;		
    public Vector3 ShakeOffset { get { return shakeOffset; } }

    /// <summary>
    /// Only exposed here; no code shown reads this value.
    /// </summary>
    private int slowMotionThreshold = 3;
    public int SlowMotionThreshold { get { return slowMotionThreshold; } }
    
    private float fixedDeltaTime;

    private static EffectsHandler instance;
    public static EffectsHandler Instance
    {
        get
        {
            if (instance == null)
                instance = FindObjectOfType(typeof(EffectsHandler)) as EffectsHandler;
            return instance;
        }
    }

    void Awake()
    {
        instance = this;
        // Caches the normal physics step so it can be scaled with timeScale and restored later.
        fixedDeltaTime = Time.fixedDeltaTime;
    }

    void OnDestroy()
    {
        instance = null;
    }
    
    public void ShakeCamera(float intensity, int quantity = 1)
    {
        StartCoroutine(ProgressiveCameraShake(intensity, quantity));
    }
    
    IEnumerator ProgressiveCameraShake(float intensity, int quantity)
    {
        // Each step adds plus or minus intensity on every axis, 0.05 seconds apart. For example,
        // intensity 0.2 with quantity 3 gives three kicks of length about 0.35.
        while (quantity > 0)
        {
            randomIntensity = new float[3];
            
            for (int i = 0; i < 3; i++)
            {
                multiplier = 0;
                
                if (UnityEngine.Random.Range(0f, 1f) > 0.5f)
                    multiplier = 1;
                else
                    multiplier = -1;

                randomIntensity[i] = intensity * multiplier;
            }

            randomVector.x = randomIntensity[0];
            randomVector.y = randomIntensity[1];
            randomVector.z = randomIntensity[2];
            shakeOffset += randomVector;
            
            quantity--;
            yield return new WaitForSeconds(0.05f);
        }
    }
    
    public void SlowTime()
    {
        // Stopping by name first means a repeated call restarts the slow-down from 0.1 instead of
        // running two climbs at once.
        StopCoroutine("RunSlowTime");
        StartCoroutine("RunSlowTime");
    }

    IEnumerator RunSlowTime()
    {
        Time.timeScale = 0.1f;
        // Scaling the physics step with timeScale keeps the number of physics steps per unit of
        // scaled time the same during slow motion.
        Time.fixedDeltaTime = fixedDeltaTime * Time.timeScale;
     
        while (Time.timeScale <= 1f)
        {
            // Time.deltaTime is already scaled, so each step is 4 × scale × real frame time. The
            // scale grows exponentially from 0.1 and passes 1 after about ln(10)/4 ≈ 0.58 seconds
            // of real time.
            Time.timeScale += (Time.deltaTime * 4);
            Time.fixedDeltaTime = fixedDeltaTime * Time.timeScale;
            yield return null;
        }

        // The loop stops just above 1, so the scale is snapped back to exactly 1.
        Time.timeScale = 1f;
        Time.fixedDeltaTime = fixedDeltaTime * Time.timeScale;
    }

    void LateUpdate()
    {					
		// Halves the offset every frame, so a kick of 0.4 becomes 0.2, then 0.1, and so on toward
		// zero.
		if (shakeOffset != Vector3.zero)
	    	shakeOffset = Vector3.Lerp(shakeOffset, Vector3.zero, 0.5f);
    }
}
