/*
 * Tutorial scene starter that adds nothing to StarterGame's setup.
 */
using UnityEngine;

public class StarterGameTutorial : StarterGame
{
	protected override void Awake()
	{
		base.Awake();
	}
}
