/*
 * Two MonoBehaviours whose Awake, volume-change and OnDestroy methods all have empty bodies, so
 * attaching either changes nothing.
 */
using UnityEngine;

public class MusicListener : MonoBehaviour
{
    void Awake()
    {
    }

    void MusicChangeVolume(float volume)
    {
    }

    void OnDestroy()
    {
    }
}

public class SFXListener : MonoBehaviour
{
    void Awake()
    {
    }

    void SFXChangeVolume(float volume)
    {
    }

    void OnDestroy()
    {
    }
}
