using UnityEngine;

public class PlayerCharacterMover : CharacterMover {

	protected override void Awake () {
		base.Awake ();
		
		// Forces the Player tag, which other code may use to find the hero.
		if (tag != "Player")
			tag = "Player";
	}

	/// <summary>
	/// The move direction is set before base.Update, so the base mover uses this frame's input.
	/// </summary>
	protected override void Update () {
		// Take direction from Input Manager
		moveDirection = KeyboardInputManager.Instance.MoveDirection;
		
		// Run update
		base.Update();
	}
}
