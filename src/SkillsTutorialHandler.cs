/*
 * Shows the assigned tutorial panel each time this component is enabled.
 */
using UnityEngine;

public class SkillsTutorialHandler : MonoBehaviour
{
	public GameObject tutorialPanel;
	private void OnEnable()
	{
		tutorialPanel.SetActive(true);
	}
}
