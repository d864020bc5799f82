/*
 * Keeps the buttons under one parent as an exclusive group: each registers and receives its list
 * index, and selecting an index deselects every other button first.
 */
using UnityEngine;
using System.Collections.Generic;

public class GenericListButtonHandler : MonoBehaviour 
{
	public List<GenericListButtonFeedback> buttons;

	void Awake()
	{
		buttons = new List<GenericListButtonFeedback>();
	}

	public int AddButton(GenericListButtonFeedback buttonBehavior)
	{
		buttons.Add(buttonBehavior);
		return buttons.Count - 1;
	}

	public void SelectButton(int index)
	{
		for(int i = 0; i < buttons.Count; i++)
		{
			if(i != index)
			{
				buttons[i].DeselectButton();
			}
		}

		// An out-of-range index such as -1 only deselects all.
		if(index >= 0 && index < buttons.Count)
		{
			buttons[index].SelectButton();
		}
	}
}
