/*
 * Each OpenDungeonTitle call starts its own coroutine: after two seconds the title label gets the
 * level formatted into a localized template, the HUD tweens in, and four seconds later it tweens
 * out.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DungeonFloorPopupHandler : MonoBehaviour
{
	public UILabel dungeonTitle;
	public GenericHudTweener hudTweener;

	public void OpenDungeonTitle(int dungeonLevel)
	{
		StartCoroutine(RunDungeonTitle(dungeonLevel));
	}
	
	private IEnumerator RunDungeonTitle(int dungeonLevel)
	{
		yield return new WaitForSeconds(2f);
		dungeonTitle.text = string.Format(LanguageDictionary.genericStrings[100], dungeonLevel.ToString());
		hudTweener.TweenIn();
		
		yield return new WaitForSeconds(4f);
		hudTweener.TweenOut();
	}
}
