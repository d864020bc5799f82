/*
 * Inverts the fog setting captured in Awake only while this camera renders, then restores it.
 */
using UnityEngine;

public class FogLayer : MonoBehaviour 
{
	private bool reverseFog;

	void Awake()
	{
		reverseFog = RenderSettings.fog;
	}

	void OnPreRender()
	{
		RenderSettings.fog = !reverseFog;
	}

	void OnPostRender()
	{
		RenderSettings.fog = reverseFog;
	}
}
