// Stands in for the Unity engine's scene manager: the game only registers the type for Lua.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
    }
}
