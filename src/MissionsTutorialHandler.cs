/*
 * Prints a debug message each time this component is enabled.
 */
using UnityEngine;

public class MissionsTutorialHandler : MonoBehaviour
{
	private void OnEnable()
	{
		print("on enable");
	}
}
