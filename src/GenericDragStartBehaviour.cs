/*
 * When dragging starts, forwards the named message to targetObject, tolerating a missing receiver.
 */
using UnityEngine;

public class GenericDragStartBehaviour : MonoBehaviour {
    public GameObject targetObject;
    public string message;

    private void StartDragging() {
        targetObject.SendMessage(message, SendMessageOptions.DontRequireReceiver);
    }
}
