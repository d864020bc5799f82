/*
 * A serializable pairing of a status type with a modifier value.
 */
using System;
using UnityEngine;

[Serializable]
public class FavoredStatusInformation
{
    public HealthHandler.Status type;
    public float modifier;
}
