// Stand-in for the outside asset's WeaponBehavior component, not its code: it only keeps whether
// the player owns the weapon.
using UnityEngine;

public class WeaponBehavior : MonoBehaviour
{
    public bool haveWeapon;
}
