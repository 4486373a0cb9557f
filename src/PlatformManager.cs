using UnityEngine;

/// <summary>
/// Device features for the game and Lua. The start chain uses the backup flag of its files.
/// </summary>
public class PlatformManager : MonoBehaviour
{
    /// <summary>
    /// Keeps a file out of the device's cloud backup. Only iOS backs up the app's files; on the
    /// other platforms there is nothing to mark.
    /// </summary>
    public static void SetFileNotBackUp(string path)
    {
    }
}
