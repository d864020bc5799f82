using UnityEngine;

public class TempParticleTeste : MonoBehaviour 
{
	public ParticleHandler handler;
	
	// Update is called once per frame
	void Update () 
	{
		// The particles play while the left mouse button is held.
		if(Input.GetMouseButtonDown(0))
		{
			handler.Play(true);
		}
		if(Input.GetMouseButtonUp(0))
		{
			handler.Stop(true);
		}
	}
}
