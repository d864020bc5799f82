/*
 * Scrolls the shared material's main texture diagonally by one unit per second, which moves every
 * renderer that uses it.
 */
using UnityEngine;

public class TempScriptLava : MonoBehaviour 
{
	Material myMat;
	Vector2 textureOffset;
	void Awake()
	{
		myMat = renderer.sharedMaterial;
	}
	
	// Update is called once per frame
	void Update () 
	{
		textureOffset.x += Time.deltaTime;
		textureOffset.y += Time.deltaTime;
		myMat.SetTextureOffset("_MainTex", textureOffset);
	}
}
