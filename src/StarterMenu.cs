/*
 * Generic startup for menu scenes, plus the regular cursor as the default.
 */
using UnityEngine;

public class StarterMenu : StarterGeneric
{
	protected override void Awake()
	{
        base.Awake();

		CursorHandler.Instance.defaultCursorIndex = (int)CursorHandler.Cursors.Regular;
	}
}
