/*
 * Switches the camera's BlurOptimized on or off and sets its focus Transform; the camera must
 * carry that component.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;

public class BlurDepthProxy
{
    static public void EnableBlur(Camera camera, Transform transform, bool enbale)
    {
        BlurOptimized blurOptimized = camera.GetComponent<BlurOptimized>();
        blurOptimized.enabled = enbale;
        blurOptimized.focalTransform = transform;
    }
}
