/*
 * Tracks the colliders inside this trigger volume without duplicates and reports to the assigned
 * skill handler. It calls EnemiesNearby on every entry and EnemiesCleared whenever an exit leaves
 * the list empty. SkillHandler must be set before the first trigger event, because both callbacks
 * use it.
 */
using UnityEngine;
using System.Collections.Generic;

public class IceKingEnemyDetector : MonoBehaviour
{
	private MobIceKingSkillHandler skillHandler;
    private List<Collider> enemiesNearby;

    public MobIceKingSkillHandler SkillHandler
    {
        set { skillHandler = value; }
    }

    void Awake()
    {
        enemiesNearby = new List<Collider>();
    }

    void OnTriggerEnter(Collider col)
    {
        if (!enemiesNearby.Contains(col))
            enemiesNearby.Add(col);

        skillHandler.EnemiesNearby();
    }

    void OnTriggerExit(Collider col)
	{
        if (enemiesNearby.Contains(col))
            enemiesNearby.Remove(col);

        if (enemiesNearby.Count == 0)
            skillHandler.EnemiesCleared();
	}
}
