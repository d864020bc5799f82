/*
 * Player floating text, which uses the damage-received color for damage numbers.
 */
using UnityEngine;

public class PlayerHudText : CharacterHudText
{
    protected override void Start()
    {
        base.Start();
        
        damageColor = DataStore.Instance.colors.damageReceived;
    }
}
