/*
 * Adds nothing, so it inherits Displace's keyword toggling and WaterBase lookup unchanged.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent (typeof (WaterBase))]
public class GerstnerDisplace : Displace
{
}
