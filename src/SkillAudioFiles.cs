/*
 * A serializable set of skill sound clips: an initial clip, a hit clip and an ending clip, each
 * with an instance count, plus extra clips. Each clip array and its count match the arguments of
 * the array overload of AttachAudioSources.
 */
using System;
using UnityEngine;

[Serializable]
public class SkillAudioFiles
{
    public AudioClip[] initialClip;
    public int initialClipInstances;
    
    public AudioClip[] hitClip;
    public int hitClipInstances;
    
    public AudioClip[] endingClip;
    public int endingClipInstances;
    
    public AudioClip[] extraClips;
}
