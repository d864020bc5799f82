/*
 * When the button is released, forwards the named message to targetObject, tolerating a missing
 * receiver.
 */
using UnityEngine;

public class GenericButtonBehaviour : MonoBehaviour {
    public GameObject targetObject;
    public string message;

    private void OnButtonRelease() {
        targetObject.SendMessage(message, SendMessageOptions.DontRequireReceiver);
    }
}
