/*
 * Attack handler whose collider is switched on at every enable, first one included.
 */
using UnityEngine;

public class EndlessAttackHandler : AttackHandler
{
    #region Initial Methods
    protected override void OnEnable()
    {
        base.OnEnable(); //do basic handler enabling
        atkColliderObject.SetActive(true);
    }
    #endregion
}
