/*
 * Copies the values of a BloomData onto the BloomOptimized component of the given camera.
 */
using UnityEngine;

public class BloomTool
{
    #region Load

    public static void Load(BloomData data, Camera camera)
    {
        UnityStandardAssets.ImageEffects.BloomOptimized bloomScript = camera.GetComponent<UnityStandardAssets.ImageEffects.BloomOptimized>();

        // Does nothing when the camera has no such effect or data is null. The camera itself must
        // not be null.
        if (null != bloomScript && data != null)
        {
            bloomScript.threshold = data.threshold;
            bloomScript.intensity = data.intensity;
            bloomScript.blurSize = data.blurSize;
            bloomScript.blurIterations = data.blurIterations;
        }
    }
    
    #endregion
}
