/*
 * Each LateUpdate, turns the keyboard axes into a unit-length movement vector on the XZ plane. The
 * update is skipped while Time.timeScale is zero, so the last direction persists through a pause.
 * Start hides the pad transforms when they are assigned.
 */
using UnityEngine;

public class InputMovementController : MonoSingleton<InputMovementController>
{
	public Transform movementPad;
	public Transform movementPadBackground;
	private Vector3 movementDirection;

	public Vector3 MovementDirection
	{
		get
		{
			return movementDirection;
		}
	}

	public float MovementDirectionX
	{
		get
		{
			return movementDirection.x;
		}
	}

	public float MovementDirectionY
	{
		get
		{
			return movementDirection.y;
		}
	}

	private void Start()
	{
		if (movementPad != null)
		{
			movementPad.gameObject.SetActive(false);
		}
		if (movementPadBackground != null)
		{
			movementPadBackground.gameObject.SetActive(false);
		}
	}

	private void LateUpdate()
	{
		if (Time.timeScale != 0f)
		{
			PCController();
		}
	}

	private void PCController()
	{
		// Horizontal 1 and Vertical 1 normalize to about (0.707,0,0.707). Zero input yields a zero
		// vector. y is always 0, so MovementDirectionY reads 0.
		movementDirection = new Vector3(KeyboardInputManager.Instance.Horizontal, 0f, KeyboardInputManager.Instance.Vertical).normalized;
	}
}
