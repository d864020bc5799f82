/*
 * Base class for equipped skills. Awake finds the current character's active talent whose talentId
 * equals skillId and keeps its SkillInfos. CallSkill does nothing here.
 */
using UnityEngine;

public class SkillTemplate : MonoBehaviour 
{
	protected PlayerSkillHandler skillHandler;
	protected int skillId;
	protected SkillInfos[] skillList;
	
	protected virtual void Awake()
	{
		skillHandler = GetComponent<PlayerSkillHandler>();

		// Need to loop through talent tree to find active skill of choice
		for(int i = 0; i < PlayerStats.currentCharacter.talentTrees.Length; i++)
		{
			for(int j = 0; j < PlayerStats.currentCharacter.talentTrees[i].treeActiveTalents.Length; j++)
			{
				if(PlayerStats.currentCharacter.talentTrees[i].treeActiveTalents[j].talentId == skillId)
				{
					skillList = PlayerStats.currentCharacter.talentTrees[i].treeActiveTalents[j].talentSkillInfos;
					// The break leaves only the inner loop, so later trees are still searched and
					// a later match overwrites skillList.
					break;
				}
			}
		}
	}

	public virtual void CallSkill(Vector3 targetPos)
	{
	
	}
}
