/*
 * Spins the object about its local up axis at 4 degrees per second left, -4 right, or stops it, by
 * way of three handlers.
 */
using UnityEngine;

[AddComponentMenu("2D Toolkit/Demo/tk2dDemoButtonController")]
public class tk2dDemoButtonController : MonoBehaviour {
    float spinSpeed = 0.0f;
    void Update() {
        transform.Rotate(Vector3.up, spinSpeed * Time.deltaTime);
    }

    void SpinLeft() {
        spinSpeed = 4.0f;
    }

    void SpinRight() {
        spinSpeed = -4.0f;
    }

    void StopSpinning() {
        spinSpeed = 0.0f;
    }
}
