/*
 * A serializable pair of a sound group name and a GameObject, set in the inspector.
 */
using UnityEngine;

[System.Serializable]
public class SoundGroupCreator
{
	public string soundGroup;
	public GameObject soundGroupCreator;
}
