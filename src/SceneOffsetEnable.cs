/*
 * Holds only a public flag, which hides Behaviour.enabled, so setting it does not disable the
 * component.
 */
using UnityEngine;

public class SceneOffsetEnable : MonoBehaviour {
    public bool enabled = true;

}
