/*
 * Drives one talent button of a skill-tree screen. It maps its slot to the talent of the selected
 * tree and character and decides whether that talent can be bought. It paints the frame, icon,
 * points label and requirement arrow to match, and it buys levels. Start registers the item with
 * SkilltreeHandler, and its position in that list becomes the index it reports on selection.
 * InitializeSkill must run before the other methods, as they read myTalent and isActiveSkill. It
 * can run again to repaint, but it reloads the talent only when the selected tree differs from the
 * last one it used.
 */
using UnityEngine;

public class SkilltreeSkillItem : MonoBehaviour {
	public int skillId;
	private int originalSkillId;
	private bool isActiveSkill = false;
	public UISprite frameSprite;
	
	public UISprite iconSprite;
	public UILabel pointsLabel;
	public UISprite requirementArrow;
	public UISprite requirementArrowPoint;
	public GameObject selectionObject;

    public bool IsActiveSkill {
        get {
            return isActiveSkill;
        }
    }

	/// <summary>
	/// True when the tree's spent points meet the talent's requirement and any prerequisite talent
	/// is maxed; set only by CheckUnlock.
	/// </summary>
	private bool unlocked = false;
	/// <summary>
	/// Position in SkilltreeHandler's item list, passed back by OnButtonRelease; -1 until Start.
	/// </summary>
	private int skillTreeIndex = -1;
	private Talent myTalent;
	private static Color maxedOutColor = new Color(1, 0.98f, 0.8f, 1);
	private static Color lockedColor = new Color(0.35f, 0.42f, 0.3f, 1);
	private static Color regularColor = new Color(0.9f, 1, 0.85f, 1);
	private static Color noPointsColor = new Color(0.9f, 0.9f, 0.9f, 1);
	private static Color lockedNoPointsColor = new Color(0.4f, 0.4f, 0.4f, 1);
	/// <summary>
	/// Starts at -1 so the first InitializeSkill always loads a talent.
	/// </summary>
	private int lastSelectedSkillTree = -1;

    public bool Unlocked {
        get {
            return unlocked;
        }
    }

    public Talent MyTalent {
        get {
            return myTalent;
        }
    }

	void Start () {
		SkilltreeHandler.Instance.treeItems.Add(this);
		skillTreeIndex = SkilltreeHandler.Instance.treeItems.Count - 1;
		originalSkillId = skillId;
		selectionObject.SetActive(false);
		InitializeSkill();
	}
	
	public void InitializeSkill () {
		if (lastSelectedSkillTree != SkilltreeHandler.Instance.SelectedTree) {
			// Each tree spans 18 ids and each character 10000: slot 4 in tree 2 for character 0
			// gives 4 + 36 + 10000 = 10040.
			skillId = originalSkillId + (18 * SkilltreeHandler.Instance.SelectedTree);
			skillId += (PlayerStats.selectedCharacter + 1) * 10000;
			myTalent = PlayerStats.GetTalentById(SkilltreeHandler.Instance.SelectedTree, skillId);
			isActiveSkill = false;
			// A failed cast to PassiveTalent marks the talent as an active skill, whose icon is
			// named after its id. Passive icons use the character block plus the attribute index,
			// e.g. character 0 with attribute 5 gives "1005".
			try {
				PassiveTalent pT = (PassiveTalent)myTalent;
				iconSprite.spriteName = (((PlayerStats.selectedCharacter + 1) * 1000) + pT.GetAttributeIndex).ToString();
			} catch {
				iconSprite.spriteName = skillId.ToString();
				isActiveSkill = true;
			}
		}
		if (myTalent != null) {
			// Hidden in a tree where this slot had no talent, and shown again here.
			gameObject.SetActive(true);
			bool hasPoints = PlayerStats.currentCharacter.characterSkillPoints > 0;
			CheckUnlock(hasPoints);
			pointsLabel.text = myTalent.talentLevel.ToString() + "/" + myTalent.talentMaxLevel.ToString();
			// With spare points the look follows reachability; without them it follows ownership,
			// so a talent with any level shows as unlocked and one without shows as locked.
			if (hasPoints) {
				if (!unlocked) {
					LockTalent();
				} else {
					UnlockTalent();
				}
			} else {
				if (myTalent.talentLevel == 0) {
					LockTalent(false);
				} else {
					UnlockTalent(false);
				}
			}
		} else {
			gameObject.SetActive(false);
		}
		
		lastSelectedSkillTree = SkilltreeHandler.Instance.SelectedTree;
	}
	
	/// <summary>
	/// Returns true when the slot needs no further buying: an active skill counts as done once it
	/// is the equipped skill, a passive one once its level reaches the maximum. Otherwise it paints
	/// the regular frame, dimmed to the no-points look only for a passive talent when hasPoints is
	/// false.
	/// </summary>
	public bool UnlockTalent (bool hasPoints = true) {
		frameSprite.color = Color.white;
		iconSprite.color = Color.white;
		if (isActiveSkill) {
			if (DataStore.Instance.GetEquippedSkill() == myTalent.talentId) {
				frameSprite.spriteName = "Maxed-Talent" + (isActiveSkill? "-Skill" : string.Empty);
				pointsLabel.color = maxedOutColor;
				return true;//UnlockTalent - MAXEDOUT
			} else {
				frameSprite.spriteName = "Regular-Talent" + (isActiveSkill? "-Skill" : string.Empty);
				pointsLabel.color = regularColor;
			}
		} else {
			if (myTalent.talentLevel == myTalent.talentMaxLevel) {
				pointsLabel.color = maxedOutColor;
				frameSprite.spriteName = "Maxed-Talent" + (isActiveSkill? "-Skill" : string.Empty);
				return true;//UnlockTalent - MAXEDOUT
			} else {
				if (hasPoints) {
					frameSprite.spriteName = "Regular-Talent" + (isActiveSkill? "-Skill" : string.Empty);
					pointsLabel.color = regularColor;
				} else {
					frameSprite.spriteName = "Regular-Talent" + (isActiveSkill? "-Skill-NoPoints" : "-NoPoints");
					pointsLabel.color = noPointsColor;
				}
			}
		}
		return false;//UnlockTalent - NOT MAXED
	}
	
	/// <summary>
	/// Greys frame and icon; the label colour and frame sprite still show whether the player has
	/// points.
	/// </summary>
	public void LockTalent(bool hasPoints = true) {
		if (hasPoints) {
			frameSprite.spriteName = "Regular-Talent" + (isActiveSkill? "-Skill" : string.Empty);
			pointsLabel.color = lockedColor;
		} else {
			frameSprite.spriteName = "Regular-Talent" + (isActiveSkill? "-Skill-NoPoints" : "-NoPoints");
			pointsLabel.color = lockedNoPointsColor;
		}
		frameSprite.color = Color.gray;
		iconSprite.color = Color.gray;
	}
	
	public void UpdateSkill () {
		// Only locked items are rechecked, so an unlocked one is never locked again here, and
		// repainting happens only on the change from locked to unlocked.
		if (!unlocked) {
			bool prevUnlocked = unlocked;
			CheckUnlock();
			if (prevUnlocked != unlocked) {
				UnlockTalent();
			}
		}
	}
	
	public void CheckUnlock (bool hasPoints = true) {
		// The specific check runs in both branches so the arrow is repainted even when the tree's
		// points fall short; its result is dropped there.
		if (PlayerStats.currentCharacter.talentTreePoints[SkilltreeHandler.Instance.SelectedTree] >= myTalent.talentReq) {
			unlocked = CheckSpecificRequirements(hasPoints);
		} else {
			unlocked = false;
			CheckSpecificRequirements(hasPoints);
		}
	}
	
	private bool CheckSpecificRequirements (bool hasPoints = true) {
		if (myTalent.talentSpecificReq) {
			requirementArrow.gameObject.SetActive(true);
			// The prerequisite is the talent three ids below in the same tree, e.g. 10040 depends
			// on 10037.
			Talent prevTalent = PlayerStats.GetTalentById(SkilltreeHandler.Instance.SelectedTree, skillId-3);
			if (prevTalent != null) {
				if (prevTalent.talentLevel == prevTalent.talentMaxLevel) {
					requirementArrow.spriteName = "Maxed-Arrow";
					requirementArrowPoint.spriteName = "Maxed-Arrow-Point";
					// An arrow greyed by an earlier refresh is drawn plain once maxed.
					requirementArrow.color = Color.white;
					requirementArrowPoint.color = Color.white;
					return true;
				} else if (PlayerStats.currentCharacter.talentTreePoints[SkilltreeHandler.Instance.SelectedTree] >= prevTalent.talentReq) {
					if (hasPoints) {
						requirementArrow.color = Color.white;
						requirementArrowPoint.color = Color.white;
					} else if (prevTalent.talentLevel > 0) {
						requirementArrow.color = Color.white;
						requirementArrowPoint.color = Color.white;
					} else {
						requirementArrow.color = Color.gray;
						requirementArrowPoint.color = Color.gray;
					}
				} else {
					requirementArrow.color = Color.gray;
					requirementArrowPoint.color = Color.gray;
				}
				// Any prerequisite that is not maxed keeps this talent locked; only its arrow art
				// differs with hasPoints.
				if (hasPoints) {
					requirementArrow.spriteName = "Regular-Arrow";
					requirementArrowPoint.spriteName = "Regular-Arrow-Point";
				} else {
					requirementArrow.spriteName = "NoPoints-Arrow";
					requirementArrowPoint.spriteName = "NoPoints-Arrow-Point";
				}
				return false;
			} else {
				// A missing prerequisite hides the arrow and leaves the talent locked.
				requirementArrow.gameObject.SetActive(false);
				return false;
			}
		} else {
			// With no prerequisite there is nothing to draw and the check passes.
			requirementArrow.gameObject.SetActive(false);
			return true;
		}
	}
	
	public void OnButtonRelease () {
		SkilltreeHandler.Instance.SelectTalent(skillTreeIndex);
		selectionObject.SetActive(true);
	}
	
	public void UnselectTalent () {
		selectionObject.SetActive(false);
	}
	
	public void BuySkill () {
		// An active skill costs a tree point only for its first level; buying it again just
		// re-equips it.
		if (isActiveSkill) {
			if (myTalent.talentLevel == 0) {
				PlayerStats.currentCharacter.talentTreePoints[SkilltreeHandler.Instance.SelectedTree]++;
				myTalent.talentLevel++;
			}
		} else {
			// Each passive purchase adds to the tree's spent points, which CheckUnlock compares
			// with other talents' talentReq.
			PlayerStats.currentCharacter.talentTreePoints[SkilltreeHandler.Instance.SelectedTree]++;
			myTalent.talentLevel++;
		}
		pointsLabel.text = myTalent.talentLevel.ToString() + "/" + myTalent.talentMaxLevel.ToString();
		if (isActiveSkill) {
			DataStore.Instance.EquipSkill(myTalent.talentId);
		}
		// True after buying means maxed (passive) or equipped (active), and the handler's buy
		// button is switched to match.
		if (UnlockTalent()) {
			if (!isActiveSkill) {
				SkilltreeHandler.Instance.MaxedOutBuyButton();
			} else {
				SkilltreeHandler.Instance.EquippedBuyButton();
			}
		} else {
			SkilltreeHandler.Instance.RegularBuyButton(true);
		}
		// The level is saved per character, tree and talent id, e.g. character 1, tree 0, talent
		// 57 is saved under "c01t00s57".
		PlayerPrefs.SetInt("c" + PlayerStats.selectedCharacter.ToString("d2") + "t" + SkilltreeHandler.Instance.SelectedTree.ToString("d2") + "s" + myTalent.talentId.ToString(), myTalent.talentLevel);
	}
}
