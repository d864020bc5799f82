/*
 * Each collider entering or leaving gets ChangeStatus, so both events toggle it.
 */
using UnityEngine;

public class EnemyActivityTrigger : MonoBehaviour {

	private void OnTriggerEnter(Collider col) {
		col.SendMessage("ChangeStatus");
	}

	private void OnTriggerExit(Collider col) {
		col.SendMessage("ChangeStatus");
	}
}
