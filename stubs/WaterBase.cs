// Stand-in for the outside asset's WaterBase component, not its code: an empty component.
using UnityEngine;

public class WaterBase : MonoBehaviour
{
}
