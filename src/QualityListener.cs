/*
 * Turns its object on or off to match the global quality level, keeping it active only at
 * qualityThreshold or above.
 */
using UnityEngine;

public class QualityListener : MonoBehaviour
{

    public int qualityThreshold;

    // Use this for initialization
    void Start ()
    {
        // Subscribes in Start, so QualityHandler must exist by then; the object stays subscribed
        // while inactive, which lets it be switched back on.
        QualityHandler.Instance.onQualityChange += this.CheckQuality;

        // A quality equal to the threshold keeps the object active.
        if (QualityHandler.Instance.CurrentQuality < qualityThreshold)
            gameObject.SetActive(false);
    }

    void CheckQuality(int quality)
    {
        if (quality < qualityThreshold)
            gameObject.SetActive(false);
        else
            gameObject.SetActive(true);
    }

    /// <summary>
    /// The null check covers a handler that was destroyed first.
    /// </summary>
    void OnDestroy()
    {
        if (QualityHandler.Instance != null)
            QualityHandler.Instance.onQualityChange -= this.CheckQuality;
    }
}
