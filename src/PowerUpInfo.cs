/*
 * Power-up UI entry that stores an index and forwards hover start and end to IngameHandler.
 */
using UnityEngine;

public class PowerUpInfo : MonoBehaviour
{
	int powerUpIndex;
	public UISprite powerUpSprite;
	public UILabel powerUpStacks;

	public int PowerUpIndex {
		get {
			return powerUpIndex;
		}
		set {
			powerUpIndex = value;
		}
	}

	void OnStartMouseOver ()
	{
		// Passes the stored index so the handler can show the matching power-up.
		IngameHandler.Instance.MouseOverPowerUp (powerUpIndex);
	}

	void OnEndMouseOver ()
	{
		IngameHandler.Instance.MouseOutPowerUp ();
	}
}
