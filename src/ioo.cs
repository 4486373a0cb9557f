using UnityEngine;

/// <summary>
/// Shortcuts to the objects of the start scene: the GameMain component, the GUI camera and the
/// platform adapter that GameMain adds to its own object.
/// </summary>
public static class ioo
{
    public static GameMain gameMain
    {
        get
        {
            GameObject go = GameObject.Find("GameMain");
            return go == null ? null : go.GetComponent<GameMain>();
        }
    }

    public static Camera guiCamera
    {
        get
        {
            GameObject go = GameObject.Find("GUICamera");
            return go == null ? null : go.GetComponent<Camera>();
        }
    }

    public static PlatformAdapter platformAdapter
    {
        get
        {
            GameObject go = GameObject.Find("GameMain");
            return go == null ? null : go.GetComponent<PlatformAdapter>();
        }
    }
}
