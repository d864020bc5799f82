/*
 * Extension methods that treat an AudioSource array as a small pool of voices sharing one clip.
 * AttachAudioSources builds the pool under a transform, and its result must be kept and passed to
 * the other methods. Each play method uses the first source in the array that is not playing, so a
 * pool of n sources can sound n overlapping plays, and further calls do nothing while all are
 * busy. The coroutine variants do nothing unless they are run with StartCoroutine on some
 * MonoBehaviour.
 */
using System.Collections;
using UnityEngine;

public static class AudioSourceExtension
{
    /// <summary>
    /// The incoming array is never read; the parameter is only reassigned here, so the caller must
    /// store the returned array. With quantity 0 or less, the holder is still created and an empty
    /// array is returned.
    /// </summary>
    public static AudioSource[] AttachAudioSources(this AudioSource[] audioSources, AudioClip clip, Transform tf, int quantity, bool loop = false)
    {
        // Each source has a child object of its own under one holder placed on tf, so placing one
        // source moves no other.
        GameObject holder = new GameObject("AudioSources");
        holder.transform.parent = tf;
        holder.transform.localPosition = Vector3.zero;
        
        for (int i = 0; i < quantity; i++)
        {
            GameObject source = new GameObject("AudioSource");
            source.transform.parent = holder.transform;
            source.transform.localPosition = Vector3.zero;
            source.AddComponent<AudioSource>();
        }
        
        // Reads every AudioSource under the new holder, so the count equals quantity.
        audioSources = holder.GetComponentsInChildren<AudioSource>();

        for (int i = 0; i < audioSources.Length; i++)
        {
            // Linear rolloff with a max distance of 100 means volume falls evenly to silence at
            // 100 units from the listener.
            audioSources[i].rolloffMode = AudioRolloffMode.Linear;
            audioSources[i].maxDistance = 100f;
            audioSources[i].playOnAwake = false;
            audioSources[i].clip = clip;

            // Only sets loop to true; a false argument leaves the AudioSource default in place.
            if (loop)
                audioSources[i].loop = true;
        }
        
        return audioSources;
    }
    
    public static AudioSource[] AttachAudioSources(this AudioSource[] audioSources, AudioClip[] clips, Transform tf, int quantity)
    {
        // Random.Range with int bounds excludes the upper bound, so with 3 clips it returns index
        // 0, 1 or 2. All sources in the pool then share that one clip.
        if (clips.Length > 0)
            return AttachAudioSources(audioSources, clips[Random.Range(0, clips.Length)], tf, quantity);
        
        // An empty clip array yields null, so later calls on the result would fail.
        return null;
    }
    
    public static void PlayClipAtPosition(this AudioSource[] audioSources, Vector3 pos)
    {
        for (int i = 0; i < audioSources.Length; i++)
        {
            if (!audioSources[i].isPlaying)
            {
                // The position is local to the holder, so pos is an offset from the transform
                // passed to AttachAudioSources.
                audioSources[i].transform.localPosition = pos;
                audioSources[i].Play();
                break;
            }
        }
    }
    
    public static void PlayClip(this AudioSource[] audioSources)
    {
        for (int i = 0; i < audioSources.Length; i++)
        {
            if (!audioSources[i].isPlaying)
            {
                audioSources[i].Play();
                break;
            }
        }
    }
    
    public static IEnumerator PlayClip(this AudioSource[] audioSources, float delay)
    {
        yield return new WaitForSeconds(delay);

        PlayClip(audioSources);
    }
    
    public static IEnumerator PlayClip(this AudioSource[] audioSources, float duration, bool fadeIn, bool fadeOut = true)
    {
        MonoBehaviour.print("PlayClip");
        // search for a not playing audiosource on the array
        int index = -1;
        // Picks the first idle source. If none is idle, index stays -1 and the coroutine ends
        // without playing anything.
        for (int i = 0; i < audioSources.Length; i++)
        {
            if (!audioSources[i].isPlaying)
            {
                index = i;
                break;
            }
        }
        
        if (index != -1)
        {
            MonoBehaviour.print("index");
            float volume = 0f;

            if (!fadeIn)
                volume = 1f;
            
            MonoBehaviour.print("volume" + volume);
            audioSources[index].volume = volume;
            // Looping keeps the clip sounding for the full fade-in, hold and fade-out, even when
            // these last longer than the clip.
            audioSources[index].loop = true;
            audioSources[index].Play();

            if (fadeIn)
            {
                // Volume rises by the frame time each frame, so fading from 0 to 1 takes about one
                // second, for example about 60 frames at 60 fps.
                while (volume < 1f)
                {
                    volume = volume + Time.deltaTime;
                    audioSources[index].volume = volume;
                    yield return new WaitForEndOfFrame();
                }
            }

            yield return new WaitForSeconds(duration);

            // The fade-out runs whether or not fadeIn was set, and like the fade-in it takes about
            // one second from full volume.
            while (volume > 0f)
            {
                volume = volume - Time.deltaTime;
                audioSources[index].volume = volume;
                yield return new WaitForEndOfFrame();
            }

            // The loop ends with volume at or just below zero, so it is set to exactly 0 before
            // stopping.
            audioSources[index].volume = 0f;
            audioSources[index].Stop();
        }
    }
    
    public static void StopAllClips(this AudioSource[] audioSources)
    {
        for (int i = 0; i < audioSources.Length; i++)
        {
            if (audioSources[i].isPlaying)
            {
                audioSources[i].Stop();
            }
        }
    }

    public static IEnumerator FadeOutClips(this AudioSource[] audioSources)
    {
        // search for a playing audiosource on the array
        int index = -1;
        // Only the first playing source is faded and stopped; any other playing sources keep
        // playing.
        for (int i = 0; i < audioSources.Length; i++)
        {
            if (audioSources[i].isPlaying)
            {
                index = i;
                break;
            }
        }
        
        if (index != -1)
        {
            float volume = audioSources[index].volume;

            // The fade lasts about as many seconds as the starting volume, for example about half
            // a second from 0.5.
            while (volume > 0f)
            {
                volume = volume - Time.deltaTime;
                audioSources[index].volume = volume;
                yield return new WaitForEndOfFrame();
            }

            audioSources[index].volume = 0f;
            audioSources[index].Stop();
        }
    }
}
