// Stand-in for UnityEngine.Time and Application: frames of 1/60 s, scaled game time, a fixed step,
// real time that advances with the frames, and scene loading through the host's build order.
using System;

namespace UnityEngine
{
    public static class Time
    {
        internal static double timeD, realD, levelLoadTime, fixedTimeD;
        internal static float fixedAccumulator;
        internal static bool inFixedStep;
        static float scale = 1, frameDelta;

        internal static void Reset()
        {
            timeD = realD = levelLoadTime = fixedTimeD = 0;
            fixedAccumulator = 0; inFixedStep = false;
            scale = 1; frameDelta = 0; frameCount = 0;
            fixedDeltaTime = 0.02f;
        }

        internal static void BeginFrame(float realDelta)
        {
            frameCount++;
            realD += realDelta;
            unscaledDeltaTime = realDelta;
            frameDelta = realDelta * scale;
            timeD += frameDelta;
        }

        public static float time => (float)timeD;
        public static float deltaTime => inFixedStep ? fixedDeltaTime : frameDelta;
        public static float unscaledDeltaTime { get; private set; }
        public static float timeScale
        {
            get => scale;
            set => scale = Math.Max(0, value);
        }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        /// <summary>
        /// This advances only in BeginFrame, by each frame's given delta, so it stays fixed within
        /// a frame. Unity reads the real clock on each call.
        /// </summary>
        public static float realtimeSinceStartup => (float)realD;
        public static float timeSinceLevelLoad => (float)(timeD - levelLoadTime);
        public static int frameCount { get; private set; }
    }

    public static class Application
    {
        public static int loadedLevel => Engine.LoadedLevel;
        public static string loadedLevelName => Engine.LoadedLevelName;
        public static int targetFrameRate { get; set; } = -1;
        public static bool isPlaying => true;

        public static void LoadLevel(string name) => Engine.RequestLoad(Engine.LevelIndex(name));
        public static void LoadLevel(int index) => Engine.RequestLoad(index);
        public static AsyncOperation LoadLevelAsync(string name) => Engine.RequestLoad(Engine.LevelIndex(name));
        public static AsyncOperation LoadLevelAsync(int index) => Engine.RequestLoad(index);
        public static bool CanStreamedLevelBeLoaded(string name) => Engine.LevelIndex(name) >= 0;
        public static bool CanStreamedLevelBeLoaded(int index) => index >= 0 && index < Engine.BuildOrder.Count;
        public static void Quit() => Engine.Quit();
        /// <summary>
        /// This only logs the URL, where Unity opens it in the system browser.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
    }
}
