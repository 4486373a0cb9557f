// Stands in for the water base component of Unity's Standard Assets (a renderer effect: nothing
// is drawn). The displacement scripts only require it on their object.
using UnityEngine;

namespace UnityStandardAssets.Water
{
    public class WaterBase : MonoBehaviour { }
}
