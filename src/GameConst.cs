/// <summary>
/// Holds game-wide settings: two quality enums, update and resource URLs, frame-rate values, the
/// asset bundle extension, folder names and socket endpoint fields. The const strings are fixed at
/// compile time, while the static fields can be reassigned at run time.
/// </summary>
public class GameConst
{
    public enum GameQuality
    {
        /// <summary>
        /// Unknown takes 0, the default value of an unset field of this type.
        /// </summary>
        Unknown,
        Low,
        Normal,
        High
    }

    public enum DeviceQuality
    {
        /// <summary>
        /// Numbering starts at 1, so Normal is 2 and High is 3, and zero matches no member.
        /// </summary>
        Low = 1,
        Normal,
        High
    }

    public const string notifyUrl = "http://192.168.2.192/gameUpdate/Source/";

    public const string serverListUrl = "http://192.168.2.192/gameUpdate/Source/";

    public static int GameFrameRate = 30;

    public static int GameCurrentFrameRate = 30;

    public static int GameFreeTimeFrameRate = 15;

    public static float GameConfigFrameRateChangeTime = 60f;

    public static string ExtName = ".unity3d";

    public static string AssetDirname = "StreamingAssets";

    public static string LuaDirname = "Resources";

    public static string WebUrl = "http://res-host.example/res/";

    public static int SocketPort = 0;

    public static string SocketAddress = string.Empty;
}
