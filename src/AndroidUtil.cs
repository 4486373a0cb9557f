using UnityEngine;

/// <summary>
/// Reaches the current Android activity through Unity's Java bridge.
/// </summary>
public static class AndroidUtil
{
    public static AndroidJavaObjectProxy Current()
    {
        using (AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            return new AndroidJavaObjectProxy(player.GetStatic<AndroidJavaObject>("currentActivity"));
        }
    }

    /// <summary>Runs the code on the activity's UI thread, as the channel SDKs require.</summary>
    public static void RunOnUIThread(AndroidJavaRunnable runnable)
    {
        Current().Call("runOnUiThread", runnable);
    }
}

/// <summary>
/// A Java object as the game calls it: methods by name, with or without a result.
/// </summary>
public class AndroidJavaObjectProxy
{
    private readonly AndroidJavaObject javaObject;

    public AndroidJavaObjectProxy(AndroidJavaObject javaObject)
    {
        this.javaObject = javaObject;
    }

    public void Call(string methodName, params object[] args)
    {
        javaObject.Call(methodName, args);
    }

    public T Call<T>(string methodName, params object[] args)
    {
        return javaObject.Call<T>(methodName, args);
    }
}
