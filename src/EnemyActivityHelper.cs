using UnityEngine;

/*
 * A script to attach to child enemy objects to inform EnemyActivityHandler that childs was spawned.
 */
public class EnemyActivityHelper : MonoBehaviour {
	public int index;

	/// <summary>
	/// Relays the index set by AddEnemy, so this must run only on registered triggers.
	/// </summary>
	public void ChangeStatus () {
		EnemyActivityHandler.Instance.ChangeObjectStatus(index);
	}

}
