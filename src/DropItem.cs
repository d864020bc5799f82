using UnityEngine;

/// <summary>
/// A gold, key or ammo pickup: the player walking into it collects it, and it goes back to its
/// pool by deactivating.
/// </summary>
public class DropItem : MonoBehaviour
{
	public enum DropType { Gold, Key, Ammo }

	public DropType type;
	public int amount = 1;

	void OnTriggerEnter (Collider col)
	{
		if (col.tag != "Player")
			return;

		if (type == DropType.Gold) {
			PlayerStats.GainGold (amount);
			MasterAudio.PlaySoundAndForget ("Coin-Pickup");
		} else if (type == DropType.Key) {
			PlayerStats.PickUpKey ();
		} else {
			// Ammo goes to the first equipped ranged weapon; with none equipped nothing is gained.
			for (int i = 0; i < PlayerStats.currentCharacter.rangedWeapons.Length; i++) {
				if (PlayerStats.currentCharacter.rangedWeapons [i].weaponEquipped) {
					for (int j = 0; j < amount; j++) {
						PlayerStats.GainAmmo (i);
					}
					break;
				}
			}
		}

		gameObject.SetActive (false);
	}
}
