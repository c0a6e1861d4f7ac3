// Stand-in for the outside asset's RadarSystem component, not its code: an empty component.
using UnityEngine;

public class RadarSystem : MonoBehaviour
{
}
