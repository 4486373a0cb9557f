/*
 * Applies the background colour from a CameraData to a camera; a null data leaves the camera
 * unchanged.
 */
using UnityEngine;

public class CameraTool
{
    #region Load

    public static void Load(CameraData data, Camera camera)
    {
        if (data == null) return;

        camera.backgroundColor = data.backgroundColor;
    }

    #endregion

    #region Save

    public static CameraData Save(GameObject obj)
    {
        return null;
    }
    
    #endregion
}
