/*
 * Drives a live-streaming feature on Android and relays its callbacks to Lua. Command methods call
 * Java methods by name on the current activity. The callback methods, one per kind of native
 * message, each forward their string unchanged to a LiveLuaManager Lua function.
 */
using UnityEngine;

public class WeltevelLiveManager : MonoBehaviour
{
    public WeltevelLiveManager()
    {

    }

    public void ExecuteAndroidCpu()
    {
        AndroidJavaObjectProxy jo = GetMainActivity();
        jo.Call("GetCPUType");
    }
    public void ExecuteLiveInit(string token, bool isDebug)
    {
        AndroidJavaObjectProxy jo = GetMainActivity();
        jo.Call("InitWeltevelLive",token,isDebug);
    }

    public void ExecuteLiveAction(int opType)
    {
        AndroidJavaObjectProxy jo = GetMainActivity();
        jo.Call("ExecuteLiveAction", opType);
    }

    /// <summary>
    /// margin is accepted but not passed to Java; only the first three values are sent.
    /// </summary>
    public void ExeWeltevelLiveFrame(float heightPer, float viewPer, float rightPix, float margin)
    {
        AndroidJavaObjectProxy jo = GetMainActivity();
        jo.Call("ExeWeltevelLiveFrame", heightPer, viewPer, rightPix);
    }
    /// <summary>
    /// As with ExeWeltevelLiveFrame, margin is not sent to Java.
    /// </summary>
    public void CheckLiveFrame(float percent, float heightPer, float viewPer, float rightPix, float margin)
    {
        AndroidJavaObjectProxy jo = GetMainActivity();
        jo.Call("CheckLiveFrame", percent, heightPer, viewPer, rightPix);
    }
    /// <summary>
    /// Does nothing with isScale.
    /// </summary>
    public void ExeWeltevelSetScale(bool isScale)
    {

    }

    public void SetLiveRegion(int region)
    {
        AndroidJavaObjectProxy jo = GetMainActivity();
        jo.Call("SetRegion",region);
    }

    /// <summary>
    /// Native callbacks arrive as strings; the operation type is passed to Lua without parsing.
    /// </summary>
    [NoToLua]
    public void LiveSDKActionCall(string opType)
    {
        LuaScriptMgr.Instance.CallLuaFunction("LiveLuaManager.LiveActionCall", opType);
    }

    [NoToLua]
    public void LiveSDKErrorCall(string errorId)
    {
        LuaScriptMgr.Instance.CallLuaFunction("LiveLuaManager.LiveErrorCall", errorId);
    }

    [NoToLua]
    public void LiveSDKStateCall(string state)
    {
        LuaScriptMgr.Instance.CallLuaFunction("LiveLuaManager.LiveStateCall", state);
    }

    [NoToLua]
    public void LiveAnchorInfoCall(string info)
    {
        LuaScriptMgr.Instance.CallLuaFunction("LiveLuaManager.RefreshAnchorInfoCall", info);
    }

    [NoToLua]
    public void LiveTimeInfoCall(string info)
    {
        LuaScriptMgr.Instance.CallLuaFunction("LiveLuaManager.RefreshLiveTimeCall", info);
    }

    [NoToLua]
    public void LiveConfigInfoCall(string info)
    {
        LuaScriptMgr.Instance.CallLuaFunction("LiveLuaManager.RefreshConfigInfoCall", info);
    }

    [NoToLua]
    public void Android_CPU_ABI_Call(string info)
    {
        LuaScriptMgr.Instance.CallLuaFunction("LiveLuaManager.RefreshAndroidCPU", info);
    }

    /// <summary>
    /// Same helper as in PlatformAdapter: the current activity proxy used for every Java call here.
    /// </summary>
    static AndroidJavaObjectProxy GetMainActivity()
    {
        return AndroidUtil.Current();
    }

}
