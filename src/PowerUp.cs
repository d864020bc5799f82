/*
 * Serializable record for one power-up: name, id, two stat arrays and its type.
 */
using UnityEngine;

[System.Serializable]
public class PowerUp
{
    public string powerUpName;
    public int powerUpId;
    public float[] powerUpStats;
    public float[] powerUpDescStats;
    public PowerUpHandler.PowerUpList powerUpType;
}
