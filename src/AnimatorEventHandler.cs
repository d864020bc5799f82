/*
 * Relays a named method call to targetObject, such as from an animation event; a missing receiver
 * raises no error.
 */
using UnityEngine;

public class AnimatorEventHandler : MonoBehaviour {
	public GameObject targetObject;

	private void GenericEvent(string functionName) {
		targetObject.SendMessage(functionName, SendMessageOptions.DontRequireReceiver);
	}
}
