using UnityEngine;
using TalnoRa.Proxy;

/// <summary>
/// A scene collider with the camera zone limit of its area, which Lua reads and sets. When the
/// camera's target (on the Hero layer, as the camera zones take it) enters its trigger, the camera
/// is held to that area.
/// </summary>
public class SceneCollider : MonoBehaviour
{
    public CameraZoneLimit area;

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer == LayerMask.NameToLayer("Hero")) CameraProxy.ChangeLimitArea(area);
    }
}
