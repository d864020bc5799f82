/*
 * Base for attack trigger components; the owning AttackHandler is handed in through Handler.
 */
using UnityEngine;

public class AttackCollider : MonoBehaviour
{
    protected AttackHandler handler;

    #region Properties
    public AttackHandler Handler { set { handler = value; } }
    #endregion
}
