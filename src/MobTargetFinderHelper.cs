/*
 * When this renderer becomes visible, asks root to StartLooking. Nothing happens if root has no
 * such receiver.
 */
using UnityEngine;

public class MobTargetFinderHelper : MonoBehaviour
{
    public GameObject root;

    void OnBecameVisible()
    {
        root.SendMessage("StartLooking", SendMessageOptions.DontRequireReceiver);
    }
}
