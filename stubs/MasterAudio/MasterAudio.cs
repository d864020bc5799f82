// Stand-in for the Master Audio package (DarkTonic.MasterAudio). No sound is made: the sound
// groups that the prefabs and creators make, each play call, the playlist clip and the volumes are
// kept as state, and a group that does not exist is reported as Master Audio reports it.
using System.Collections.Generic;
using UnityEngine;

namespace DarkTonic.MasterAudio
{
    public class MasterAudio : MonoBehaviour
    {
        /// <summary>Groups that the Master Audio prefab holds from the start.</summary>
        public string[] groupNames = new string[0];
        public bool persistBetweenScenes = true;

        readonly HashSet<string> groups = new HashSet<string>();
        readonly Dictionary<string, float> busVolumes = new Dictionary<string, float>();
        readonly List<string> played = new List<string>();
        float playlistVolume = 1;

        static MasterAudio instance;

        public static MasterAudio Instance
        {
            get
            {
                if (instance == null) instance = FindObjectOfType(typeof(MasterAudio)) as MasterAudio;
                return instance;
            }
        }

        void Awake()
        {
            instance = this;
            if (persistBetweenScenes) DontDestroyOnLoad(gameObject);
            foreach (var g in groupNames) groups.Add(g);
        }

        /// <summary>Every sound played so far, by group name.</summary>
        public static IList<string> Played => Instance != null ? Instance.played : (IList<string>)new string[0];

        internal static void CreateGroup(string name)
        {
            if (Instance != null) Instance.groups.Add(name);
        }

        public static bool SoundGroupExists(string name) => Instance != null && Instance.groups.Contains(name);

        public static MasterAudioGroup GrabGroup(string name, bool logIfMissing = true)
        {
            if (SoundGroupExists(name))
            {
                // Each call adds a new child object and group component, unlike Master Audio,
                // which hands back the group already in the scene.
                var go = new GameObject(name);
                go.transform.parent = Instance.transform;
                return go.AddComponent<MasterAudioGroup>();
            }
            if (logIfMissing) Debug.LogError("Could not grab Sound Group '" + name + "' because it does not exist in this scene.");
            return null;
        }

        static bool Play(string name)
        {
            if (Instance == null)
            {
                Debug.LogError("There is no Master Audio prefab in this Scene.");
                return false;
            }
            if (!Instance.groups.Contains(name))
            {
                Debug.LogWarning("Could not find Sound Group '" + name + "'");
                return false;
            }
            Instance.played.Add(name);
            return true;
        }

        public static bool PlaySoundAndForget(string name) => Play(name);
        /// <summary>
        /// The volume argument is ignored here, while Master Audio plays the sound at that volume.
        /// </summary>
        public static bool PlaySoundAndForget(string name, float volume) => Play(name);
        public static bool PlaySound3DAndForget(string name, Transform source) => Play(name);
        public static bool PlaySound3DAndForget(string name, Transform source, bool attachToSource) => Play(name);
        public static bool PlaySound3DAtTransform(string name, Transform source) => Play(name);
        public static bool PlaySound3DFollowTransform(string name, Transform source) => Play(name);
        /// <summary>
        /// Empty in this stub; Master Audio fades out that group's sounds on the transform over
        /// fadeTime.
        /// </summary>
        public static void FadeOutSoundGroupOfTransform(Transform source, string name, float fadeTime) { }
        /// <summary>
        /// Empty here, where Master Audio stops that group's sounds on the transform.
        /// </summary>
        public static void StopSoundGroupOfTransform(Transform source, string name) { }

        public static float PlaylistMasterVolume
        {
            get => Instance != null ? Instance.playlistVolume : 1;
            set { if (Instance != null) Instance.playlistVolume = value; }
        }

        /// <summary>A bus's volume after its fade (the fade itself is not timed).</summary>
        public static float BusVolume(string bus) => Instance != null && Instance.busVolumes.TryGetValue(bus, out var v) ? v : 1;

        public static void FadeBusToVolume(string bus, float volume, float fadeTime)
        {
            if (Instance != null) Instance.busVolumes[bus] = volume;
        }

        public static void TriggerPlaylistClip(string clip)
        {
            var pc = FindObjectOfType(typeof(PlaylistController)) as PlaylistController;
            if (pc == null) { Debug.LogError("There is no Playlist Controller in this Scene."); return; }
            pc.currentClip = clip;
        }
    }

    public class PlaylistController : MonoBehaviour
    {
        public string currentClip;
        public bool persistBetweenScenes = true;

        void Awake()
        {
            if (persistBetweenScenes) DontDestroyOnLoad(gameObject);
        }
    }

    public class MasterAudioGroup : MonoBehaviour { }

    /// <summary>Creates its sound groups in Master Audio when it wakes (the SG-Creator prefabs carry one).</summary>
    public class DynamicSoundGroupCreator : MonoBehaviour
    {
        public string[] groupNames = new string[0];

        void Awake()
        {
            foreach (var g in groupNames) MasterAudio.CreateGroup(g);
        }
    }
}
