/*
 * Holds the current quality level as a singleton that persists between scenes and raises
 * onQualityChange whenever it is set.
 */
using UnityEngine;

public class QualityHandler : MonoBehaviour
{
    public delegate void OnQualityChange(int quality);
    public event OnQualityChange onQualityChange;

	private static QualityHandler instance;

    /// <summary>
    /// Starts at 1 until ChangeQuality is called.
    /// </summary>
    private int currentQuality = 1;

    void Awake()
    {
        // The newest instance to run Awake replaces the stored one.
        instance = this;

        DontDestroyOnLoad(gameObject);
    }

    public int CurrentQuality
    {
        get { return currentQuality; }
    }

    public static QualityHandler Instance
    {
        get { return instance; }
    }

    public void ChangeQuality(int quality)
    {
        currentQuality = quality;

        // Fires even when the value is the same as before.
        if (onQualityChange != null)
            onQualityChange(quality);
    }
}
