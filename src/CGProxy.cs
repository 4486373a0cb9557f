/*
 * Static hooks for cutscenes and vibration. TriggerPlayCG waits until the end of the frame, then
 * calls the Lua CG function when the Lua manager exists.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// CG代理
/// </summary>
public class CGProxy 
{
    public static  void PlayBeginCG()
    {
    }

    public static void TriggerPlayCG()
    {
        ioo.gameMain.StartCoroutine(IEnumPlayCG());
    }

    private static IEnumerator IEnumPlayCG()
    {
        yield return new WaitForEndOfFrame();

        if (ioo.gameMain.uluaMgr != null)
            ioo.gameMain.uluaMgr.CallLuaFunction("CGLuaAgent.PlayIOSCG");
    }

    public static void PlayVibrate()
    {
        Handheld.Vibrate();
    }
}
