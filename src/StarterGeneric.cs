/*
 * Sets up any scene: creates the shared managers that are missing, resets time scale and frame
 * rate, loads the mute settings, and starts the scene music when a name is given.
 */
using UnityEngine;
using System.Collections;

public class StarterGeneric : MonoBehaviour
{
    public string desiredMusicName;

    protected virtual void Awake()
    {
        // Each manager is created from Resources only when no instance exists, so managers carried
        // over from earlier scenes are not duplicated.
        if(!(bool)FindObjectOfType(typeof(DataStore)))
            Instantiate((GameObject)Resources.Load("DataStore"));
        
        if(!(bool)FindObjectOfType(typeof(CursorHandler)))
            Instantiate((GameObject)Resources.Load("CursorHandler"));

        if(!(bool)FindObjectOfType(typeof(QualityHandler)))
            Instantiate((GameObject)Resources.Load("QualityHandler"));

        if (!(bool)FindObjectOfType(typeof(PlaylistController)))
            Instantiate((GameObject)Resources.Load("Audio/PlaylistController"));

        if (!(bool)FindObjectOfType(typeof(MasterAudio)))
            Instantiate((GameObject)Resources.Load("Audio/MasterAudio"));

        // The keyboard manager is built in code, not loaded from a prefab.
        if (!(bool)FindObjectOfType(typeof(KeyboardInputManager)))
            new GameObject("_KeyboardInputManager", typeof(KeyboardInputManager));

        // Resets any pause or slow-motion left over from the previous scene.
        Time.timeScale = 1;
        Application.targetFrameRate = 60;

        LoadPlayerConfigs();

        // Any non-empty name starts the music; the empty-string test is repeated.
        if (desiredMusicName != string.Empty && desiredMusicName != null && desiredMusicName != string.Empty)
            StartCoroutine(PlayMusic());
    }

    void LoadPlayerConfigs()
    {
        // A stored 1 means muted; any other value, or no key, means not muted.
        GlobalVars.isMusicMuted = PlayerPrefs.GetInt("isMusicMuted", 0) == 1 ? true : false;
        GlobalVars.isSFXMuted = PlayerPrefs.GetInt("isSFXMuted", 0) == 1 ? true : false;
    }
    
    IEnumerator PlayMusic()
    {
        // Puts off the audio calls by one frame, until after the objects created in Awake have
        // started.
        yield return null;

        MasterAudio.TriggerPlaylistClip(desiredMusicName);
        MasterAudio.PlaylistMasterVolume = GlobalVars.isMusicMuted ? 0 : 1;
        MasterAudio.FadeBusToVolume("SFX", GlobalVars.isSFXMuted ? 0 : 1, 0);
    }

}
