using UnityEngine;

/// <summary>
/// A scene collider with the camera zone limit of its area, which Lua reads and sets.
/// </summary>
public class SceneCollider : MonoBehaviour
{
    public CameraZoneLimit area;
}
