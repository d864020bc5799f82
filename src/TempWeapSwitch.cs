/*
 * Lets number keys choose which melee weapon, and letter keys which ranged weapon, is equipped for
 * every playable character in the DataStore singleton, and shows each chosen number on a label.
 * Start reads the current equipped flags into the indices. Update polls keys each frame and
 * applies a choice only when it differs from the last one applied. Indices are one-based, so
 * weapon j matches index j+1.
 */
using UnityEngine;

public class TempWeapSwitch : MonoBehaviour
{
	private int lastMainWeapIndex;
	private int mainWeapIndex = 1;
	private int secondaryWeapIndex;
	private int lastSecondaryWeapIndex;
	public UILabel mainLabel;
	public UILabel secondaryLabel;
	
	/// <summary>
	/// Scans every character, so the last equipped weapon found across all of them wins; with none
	/// equipped, the main index keeps 1 and the secondary index stays 0.
	/// </summary>
	void Start(){
		for( int i = 0; i < DataStore.Instance.playableCharacters.Length; i++ ) {
			for( int j = 0; j < DataStore.Instance.playableCharacters[i].meleeWeapons.Length; j++ ) {
				if( DataStore.Instance.playableCharacters[i].meleeWeapons[j].weaponEquipped ) {
					mainWeapIndex = j+1;
				}
			}
			for( int j = 0; j < DataStore.Instance.playableCharacters[i].rangedWeapons.Length; j++ ) {
				if( DataStore.Instance.playableCharacters[i].rangedWeapons[j].weaponEquipped ) {
					secondaryWeapIndex = j+1;
				}
			}
		}
	}
	
	void Update(){
		if( Input.GetKeyDown(KeyCode.Alpha1) ) {
			mainWeapIndex = 1;
		}
		if( Input.GetKeyDown(KeyCode.Alpha2) ) {
			mainWeapIndex = 2;
		}
		if( Input.GetKeyDown(KeyCode.Alpha3) ) {
			mainWeapIndex = 3;
		}
		if( Input.GetKeyDown(KeyCode.Alpha4) ) {
			mainWeapIndex = 4;
		}
		if( Input.GetKeyDown(KeyCode.Alpha5) ) {
			mainWeapIndex = 5;
		}
		mainLabel.text = ""+mainWeapIndex;
		// lastMainWeapIndex starts at 0 while mainWeapIndex is at least 1, so the first frame
		// always applies the melee choice.
		if( lastMainWeapIndex != mainWeapIndex ) {
			lastMainWeapIndex = mainWeapIndex;
			UpdateMainWeapons();
		}
		
		
		
		
		
		if( Input.GetKeyDown(KeyCode.Q) ) {
			secondaryWeapIndex = 0;
		}
		if( Input.GetKeyDown(KeyCode.W) ) {
			secondaryWeapIndex = 1;
		}
		if( Input.GetKeyDown(KeyCode.E) ) {
			secondaryWeapIndex = 2;
		}
		if( Input.GetKeyDown(KeyCode.R) ) {
			secondaryWeapIndex = 3;
		}
		if( Input.GetKeyDown(KeyCode.T) ) {
			secondaryWeapIndex = 4;
		}
		if( Input.GetKeyDown(KeyCode.Y) ) {
			secondaryWeapIndex = 5;
		}
		secondaryLabel.text = ""+secondaryWeapIndex;
		// Since lastSecondaryWeapIndex starts at 0, the first frame applies only if Start found an
		// equipped ranged weapon.
		if( lastSecondaryWeapIndex != secondaryWeapIndex ) {
			lastSecondaryWeapIndex = secondaryWeapIndex;
			UpdateSecondaryWeapons();
		}
	}
	
	void UpdateMainWeapons(){
		for( int i = 0; i < DataStore.Instance.playableCharacters.Length; i++ ) {
			for( int j = 0; j < DataStore.Instance.playableCharacters[i].meleeWeapons.Length; j++ ) {
				// An index past the array's end matches no j, so every melee weapon ends locked
				// and unequipped.
				if( j == mainWeapIndex-1 ) {
					DataStore.Instance.playableCharacters[i].meleeWeapons[j].weaponUnlocked = true;
					DataStore.Instance.playableCharacters[i].meleeWeapons[j].weaponEquipped = true;
				}
				else {
					DataStore.Instance.playableCharacters[i].meleeWeapons[j].weaponUnlocked = false;
					DataStore.Instance.playableCharacters[i].meleeWeapons[j].weaponEquipped = false;
				}
			}
		}
	}
	
	void UpdateSecondaryWeapons(){
		for( int i = 0; i < DataStore.Instance.playableCharacters.Length; i++ ) {
			for( int j = 0; j < DataStore.Instance.playableCharacters[i].rangedWeapons.Length; j++ ) {
				// Index 0 (Q) matches no j and clears every ranged weapon, and each weapon's ammo
				// is reset to 30% of its maximum, so a maximum of 20 gives 6.
				if( j == secondaryWeapIndex-1 ) {
					DataStore.Instance.playableCharacters[i].rangedWeapons[j].weaponUnlocked = true;
					DataStore.Instance.playableCharacters[i].rangedWeapons[j].weaponEquipped = true;
				}
				else {
					DataStore.Instance.playableCharacters[i].rangedWeapons[j].weaponUnlocked = false;
					DataStore.Instance.playableCharacters[i].rangedWeapons[j].weaponEquipped = false;
				}
				//Reload
				DataStore.Instance.playableCharacters[i].rangedWeapons[j].weaponCurrentAmmo = Mathf.RoundToInt(DataStore.Instance.playableCharacters[i].rangedWeapons[j].weaponMaxAmmo*0.3f);
			}
		}
	}
}
