/*
 * Opening this chest spawns a power-up and some gold at its position, then advances the game
 * tutorial one step.
 */
using UnityEngine;

public class GameTutorialChest : GenericChestBehavior {
	protected override void OpenChest () {
		base.OpenChest();
		MasterAudio.PlaySoundAndForget("Open-Chest");
		PowerUpHandler.Instance.SpawnPowerUp(transform.position, transform.rotation);
		// The gold is a random 0.2 to 1.2 share of ten per character level, rounded: at level 3 a
		// roll of 0.5 gives 15.
		GoldDropHandler.Instance.SpawnGoldForward(transform.position, transform.up, Mathf.RoundToInt(Random.Range(0.2f, 1.2f) * PlayerStats.currentCharacter.characterLevel * 10f));
		GameTutorialHandler.Instance.NextStep();
	}
}
