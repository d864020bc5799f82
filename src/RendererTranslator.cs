/*
 * Sets the renderer's material to match the selected language code; an unmatched code leaves the
 * material unchanged.
 */
using UnityEngine;

public class RendererTranslator : MonoBehaviour {
	private Renderer myRenderer;
	public Material enMaterial;
	public Material esMaterial;
	public Material ptbrMaterial;
	void Start () {
		myRenderer = renderer;
		if (LanguageDictionary.selectedLanguage == "en") {
			myRenderer.material = enMaterial;
		}
		if (LanguageDictionary.selectedLanguage == "es") {
			myRenderer.material = esMaterial;
		}
		if (LanguageDictionary.selectedLanguage == "ptbr") {
			myRenderer.material = ptbrMaterial;
		}
	}
}
