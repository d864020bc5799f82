/*
 * Fades the screen and a spinning loading wheel between scenes. Awake restores the wheel angle
 * from GlobalVars and runs a fade-in; LoadScene fades to black, waits for the level to stream in
 * and loads it asynchronously. changingScene blocks loads from overlapping and drives the wheel
 * spin in LateUpdate.
 */
using UnityEngine;
using System.Collections;

public class SceneChanger : MonoBehaviour {

    public UISprite blackFade;
    private GameObject blackFadeGO;
    public UISprite loadingWheel;
    private GameObject loadingWheelGO;
    public Vector3 loadingWheelRotationSpeed = new Vector3(0, 0, 5);

    private bool changingScene;

    private static SceneChanger instance;

    public bool ChangingScene{
        get { return changingScene; }
    }

    /// <summary>
    /// Falls back to searching the scene when Awake has not stored an instance.
    /// </summary>
    public static SceneChanger Instance
    {
        get
        {
            if (instance == null)
                instance = FindObjectOfType(typeof(SceneChanger)) as SceneChanger;

            return instance;
        }
    }

    void Awake()
    {
        instance = this;

        blackFadeGO = blackFade.gameObject;
        loadingWheelGO = loadingWheel.gameObject;

        // Keeping the rotation in GlobalVars lets the wheel carry on from the angle it had in the
        // previous scene.
        loadingWheelGO.transform.localEulerAngles = GlobalVars.loadingWheelRotation;

        StartCoroutine(Initialize());
    }

    void OnDestroy()
    {
        instance = null;
    }

    /// <summary>
    /// Starts fully black, holds 0.1 s, then fades both sprites out over 0.2 s. The explicit alpha
    /// reset after the wait makes sure they end hidden.
    /// </summary>
    IEnumerator Initialize()
    {
        changingScene = true;

        blackFade.alpha = 1f;
        blackFadeGO.SetActive(true);

        loadingWheel.alpha = 1f;
        loadingWheelGO.SetActive(true);

        yield return new WaitForSeconds(0.1f);

        TweenAlpha.Begin(blackFadeGO, 0.2f, 0f);

        TweenAlpha.Begin(loadingWheelGO, 0.2f, 0f);

        yield return new WaitForSeconds(0.2f);

        blackFade.alpha = 0;
        blackFadeGO.SetActive(false);

        loadingWheel.alpha = 0f;
        loadingWheelGO.SetActive(false);

        changingScene = false;
    }

    /// <summary>
    /// Objects are switched on first so the fade-in tweens are visible.
    /// </summary>
    void Loading()
    {
        blackFadeGO.SetActive(true);
        loadingWheelGO.SetActive(true);

        TweenAlpha.Begin(blackFadeGO, 0.2f, 1f);

        TweenAlpha.Begin(loadingWheelGO, 0.2f, 1f);
    }

    public void LoadScene(string levelToLoad)
    {
        // Calls made during a fade or load are ignored; Initialize also sets the flag, so loads
        // are blocked for roughly the first 0.3 s of a scene.
        if (changingScene)
            return;

        changingScene = true;
        StartCoroutine(RunLoadScene(levelToLoad));
    }

    IEnumerator RunLoadScene(string levelToLoad)
    {
        Loading();

        yield return new WaitForSeconds(0.2f);

        // The 0.2 s wait matches the fade length; after it, the wheel advances each frame until
        // the level is available.
        while (!(Application.CanStreamedLevelBeLoaded(levelToLoad)))
        {
            yield return null;

            GlobalVars.loadingWheelRotation += loadingWheelRotationSpeed;
        }

        yield return Application.LoadLevelAsync(levelToLoad);
    }

    public void LoadScene(int levelToLoad)
    {
        if (changingScene)
            return;

        changingScene = true;
        StartCoroutine(RunLoadScene(levelToLoad));
    }

    IEnumerator RunLoadScene(int levelToLoad)
    {
        Loading();

        yield return new WaitForSeconds(0.2f);

        while (!(Application.CanStreamedLevelBeLoaded(levelToLoad)))
        {
            yield return null;

            GlobalVars.loadingWheelRotation += loadingWheelRotationSpeed;
        }

        yield return Application.LoadLevelAsync(levelToLoad);
    }

    /// <summary>
    /// Spins the wheel only while changingScene is set, and wraps only the y angle back below 360.
    /// </summary>
    void LateUpdate()
    {
        if (changingScene)
        {
            GlobalVars.loadingWheelRotation += loadingWheelRotationSpeed;

            if (GlobalVars.loadingWheelRotation.y >= 360)
                GlobalVars.loadingWheelRotation.y -= 360;

            loadingWheelGO.transform.localEulerAngles = GlobalVars.loadingWheelRotation;
        }
    }
}
