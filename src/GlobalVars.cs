using System.Collections;
using UnityEngine;

public static class GlobalVars {
    //Tutorial ones
    public static bool ranGameplayTutorial;
    public static bool ranSkillsTutorial;
    public static bool ranShopTutorial;
    public static bool ranMissionsTutorial;
    public static bool ranBuffsTutorial;

    //Both camera are defined at the start of the game (case you need to get them via script)
    public static Camera mainCamera;
    public static Camera guiCamera;

    //muted variables
    public static bool isSFXMuted;
    public static bool isMusicMuted;

    //the difficultyThreshold is the integer that will get us out of the random tileset picking
    //to guarantee this tileset is only picked once (literally)
    public static int difficultyThreshold;

    //the difficulty threshold tells us if we shouldnt get a random tileset, this var is the counter for that being active
    public static int currentDungeonLevel;

    //stores the last tileset picked
    public static int lastRandomTileset;

    //these two are used for the loading in a new level, so we know if there is still any enemy that has to be killed
    public static float enemiesAlive;
    public static float totalEnemiesInLevel;

    public static Vector3 loadingWheelRotation;

    /// <summary>
    /// Sale refund fraction: at 0.5, an item bought for 200 gold sells back for 100.
    /// </summary>
    public static float buyBackPercentage = .5f; //how much percentage of the gold do you regain after selling an item

    /// <summary>
    /// Polls realtimeSinceStartup instead of using WaitForSeconds, so the wait still ends while
    /// Time.timeScale is 0 (for example a paused game).
    /// </summary>
    public static IEnumerator WaitForRealSeconds(float time) {
        float start = Time.realtimeSinceStartup;
        // A zero or negative time ends on the first check without yielding a frame.
        while (Time.realtimeSinceStartup < start + time) {
            yield return null;
        }
    }
}
