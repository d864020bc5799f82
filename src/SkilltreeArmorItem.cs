/*
 * Sets up one armor slot of the skill tree on Awake: it picks the icon by index, hides the
 * selection marker, and chooses frame and tint from the current character's level and equipped
 * skin. Public methods then toggle the marker or frame, and a button release also passes the index
 * to SkilltreeHandler.
 */
using UnityEngine;

public class SkilltreeArmorItem : MonoBehaviour {

    public int itemIndex;
    public UISprite frameSprite;
    public UISprite iconSprite;

    public GameObject selectionObject;

	void Awake () {
        // The "d2" format pads to two digits, so index 3 gives "Armor03".
        iconSprite.spriteName = "Armor" + itemIndex.ToString("d2");

        selectionObject.SetActive(false);

        // itemIndex must be a valid index into armorLevelRequirements, or Awake throws; an equal
        // level counts as unlocked.
        if(PlayerStats.currentCharacter.characterLevel >= DataStore.Instance.armorLevelRequirements[itemIndex])
        {
            iconSprite.color = Color.white;

            if(PlayerStats.currentCharacter.characterSkin == itemIndex)
            {
                frameSprite.spriteName = "Armor-Frame-Selected";
            }
            else
            {
                frameSprite.spriteName = "Armor-Frame-On";
            }
        }
        else
        {
            frameSprite.spriteName = "Armor-Frame-Off";
            iconSprite.color = Color.gray;
        }
	}
	
    public void OnButtonRelease()
    {
        SkilltreeHandler.Instance.SelectArmor(itemIndex);
        selectionObject.SetActive(true);
    }

    public void SelectArmor()
    {
        selectionObject.SetActive(true);
    }

    public void UnselectArmor()
    {
        selectionObject.SetActive(false);
    }

    public void EquipArmor()
    {
        frameSprite.spriteName = "Armor-Frame-Selected";
    }

    public void UnequipArmor()
    {
        frameSprite.spriteName = "Armor-Frame-On";
    }
}
