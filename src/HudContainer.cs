using UnityEngine;
using TalnoRa.Proxy;

/// <summary>
/// The holder of the head-up items (name and blood bars) that float over the characters. The
/// follow camera calls UpdateTransform once it has moved, so the items face the camera again.
/// </summary>
public class HudContainer : MonoBehaviour
{
    static HudContainer instance;

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }

    /// <summary>Turns every item under the container to the main camera's rotation.</summary>
    public static void UpdateTransform()
    {
        Camera cam = CameraProxy.GetMainCamera();
        if (instance == null || cam == null)
        {
            return;
        }
        foreach (HudItem item in instance.GetComponentsInChildren<HudItem>())
        {
            item.transform.rotation = cam.transform.rotation;
        }
    }
}
