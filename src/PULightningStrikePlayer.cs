/*
 * Player lightning targets enemies and bosses, attaches a lightning effect to each equipped
 * weapon, and scales base damage and radius by aptitude.
 */
using UnityEngine;

public class PULightningStrikePlayer : PULightningStrike
{
	protected override void Awake ()
	{
		// The two layer bits are combined so OverlapSphere finds both kinds of target.
		layerToProc = 1 << LayerMask.NameToLayer ("Enemy") | 1 << LayerMask.NameToLayer ("Boss");
		
		PlayerCharacterHandler playerCharacterHandler = GetComponent<PlayerCharacterHandler> ();
		
		// -1 means no primary weapon is equipped, so no effect is attached.
		if (playerCharacterHandler.PrimaryWeaponEquipped != -1) {
			// The effect prefab is found by the base path plus "-" and the weapon's id, so each
			// weapon id needs its own prefab.
			GameObject primaryStrikeWeapon = (GameObject)Instantiate (Resources.Load (lightningStrikeWeaponPrefabEnd + "-" + playerCharacterHandler.PrimaryWeaponId.ToString (), typeof(GameObject)));
			primaryStrikeWeapon.transform.parent = playerCharacterHandler.PrimaryWeapon.transform;
			// Zeroed local transform and unit scale make the effect sit exactly on the weapon.
			primaryStrikeWeapon.transform.localPosition = Vector3.zero;
			primaryStrikeWeapon.transform.localScale = Vector3.one;
			primaryStrikeWeapon.transform.localEulerAngles = Vector3.zero;
		}

		if (playerCharacterHandler.SecondaryWeaponEquipped != -1) {
			GameObject secondaryStrikeWeapon = (GameObject)Instantiate (Resources.Load (lightningStrikeWeaponPrefabEnd + "-" + playerCharacterHandler.SecondaryWeaponId.ToString (), typeof(GameObject)));
			secondaryStrikeWeapon.transform.parent = playerCharacterHandler.SecondaryWeapon.transform;
			secondaryStrikeWeapon.transform.localPosition = Vector3.zero;
			secondaryStrikeWeapon.transform.localScale = Vector3.one;
			secondaryStrikeWeapon.transform.localEulerAngles = Vector3.zero;
		}

		base.Awake ();

		// The pooled strikes got unscaled damage in base.Awake, but AddStack recomputes damage
		// from this scaled value.
		powerUpStats[0] *= PlayerStats.playerAttributes.aptitude;
		powerUpStats[1] *= PlayerStats.playerAttributes.aptitude;
		// The ray instance exists only after base.Awake.
		lightningStrikeRayInstance.transform.parent = DungeonGenerator.Instance.PlayerHolder;
	}
}
