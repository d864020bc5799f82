/*
 * Fills one mission slot of the UI one frame after it is enabled. The slot shows as locked before
 * the shop tutorial has run, as empty when there are too few active missions, and otherwise shows
 * the mission at that index. lastMissionId records what the slot shows, so a repeat call for the
 * same mission only refreshes the progress text.
 */
using UnityEngine;
using System.Collections;


#pragma warning disable 0618

public class MissionItem : MonoBehaviour
{
	public int slotIndex;
	public GameObject missionHolder;
	public GameObject emptyHolder;
	public UISprite missionIcon;
	public UILabel missionTitle;
	public UILabel missionDescription;
	public UILabel missionRewards;
	public UILabel missionEmpty;
	
	/// <summary>
	/// Starts as null, so the first call always draws the slot. The value "-1" marks the locked
	/// state and "0" the empty one; otherwise it holds the id of the mission shown.
	/// </summary>
	string lastMissionId;

	void Awake ()
	{
		missionEmpty.text = LanguageDictionary.missionStrings[4];
	}
	
	void OnEnable()
	{
		StartCoroutine(SetMissionItem(slotIndex));	
	}

	public IEnumerator SetMissionItem(int index)
	{
		yield return null;
		
		if (!GlobalVars.ranShopTutorial)
		{
			if (lastMissionId != "-1")
			{
				lastMissionId = "-1";
				missionHolder.SetActive(false);
				emptyHolder.SetActive(true);
				missionIcon.spriteName = "0";
				missionEmpty.text = LanguageDictionary.missionStrings[7];
			}

			yield break;
		}
		
		// An index equal to or past the count shows the empty slot, for example index 2 when there
		// are two active missions.
		if (MissionsHandler.Instance.ActiveMissions.Count <= index)
		{
			if (lastMissionId != "0")
			{
				lastMissionId = "0";
				missionHolder.SetActive(false);
				emptyHolder.SetActive(true);
				missionIcon.spriteName = lastMissionId;
				missionEmpty.text = LanguageDictionary.missionStrings[4];
			}

			yield break;
		}

		// Em caso de que a missao ja esta no slot correto
		if (MissionsHandler.Instance.ActiveMissions[index].missionId == lastMissionId)
		{
            // The target shown is the base target times GlobalStats.missionMultiplier, rounded up,
            // so 5 × 1.5 = 7.5 shows as 8. Description strings sit at the mission's string id plus
            // 1000.
            missionDescription.text = string.Format(LanguageDictionary.missionStrings[MissionsHandler.Instance.ActiveMissions[index].missionStringId + 1000], Mathf.CeilToInt(MissionsHandler.Instance.ActiveMissions[index].missionTargetProgress * GlobalStats.missionMultiplier).ToString(), MissionsHandler.Instance.ActiveMissions[index].missionCurrentProgress.ToString());

            yield break;
		}
		
		lastMissionId = MissionsHandler.Instance.ActiveMissions[index].missionId;
		missionHolder.SetActive(true);
		emptyHolder.SetActive(false);
		missionIcon.spriteName = MissionsHandler.Instance.ActiveMissions[index].missionStringId.ToString();

		if (missionTitle != null)
		{
			missionTitle.text = LanguageDictionary.missionStrings[MissionsHandler.Instance.ActiveMissions[index].missionStringId];
		}

        // For a target of one, the key (string id + 1000) × 10 is used when it exists, so string
        // id 12 reads key 10120 instead of 1012.
        if (Mathf.CeilToInt(MissionsHandler.Instance.ActiveMissions[index].missionTargetProgress * GlobalStats.missionMultiplier) == 1)
        {
            if (LanguageDictionary.missionStrings.ContainsKey((MissionsHandler.Instance.ActiveMissions[index].missionStringId + 1000) * 10))
            {
                missionDescription.text = string.Format(LanguageDictionary.missionStrings[(MissionsHandler.Instance.ActiveMissions[index].missionStringId + 1000) * 10], Mathf.CeilToInt(MissionsHandler.Instance.ActiveMissions[index].missionTargetProgress * GlobalStats.missionMultiplier).ToString(), MissionsHandler.Instance.ActiveMissions[index].missionCurrentProgress.ToString());
            }
            else
            {
                missionDescription.text = string.Format(LanguageDictionary.missionStrings[MissionsHandler.Instance.ActiveMissions[index].missionStringId + 1000], Mathf.CeilToInt(MissionsHandler.Instance.ActiveMissions[index].missionTargetProgress * GlobalStats.missionMultiplier).ToString(), MissionsHandler.Instance.ActiveMissions[index].missionCurrentProgress.ToString());
            }
        }
        else
        {
            missionDescription.text = string.Format(LanguageDictionary.missionStrings[MissionsHandler.Instance.ActiveMissions[index].missionStringId + 1000], Mathf.CeilToInt(MissionsHandler.Instance.ActiveMissions[index].missionTargetProgress * GlobalStats.missionMultiplier).ToString(), MissionsHandler.Instance.ActiveMissions[index].missionCurrentProgress.ToString());
        }

        // Rewards grow in step with difficulty: difficulty 3 with 10 xp and 20 gold per difficulty
        // shows 30 xp and 60 gold.
        missionRewards.text = string.Format(LanguageDictionary.missionStrings[3], (MissionsHandler.Instance.ActiveMissions[index].missionDifficulty * MissionsHandler.Instance.xpPerDifficulty).ToString(), (MissionsHandler.Instance.ActiveMissions[index].missionDifficulty * MissionsHandler.Instance.goldPerDifficulty).ToString());
	}
}
