using UnityEngine;

/// <summary>
/// Platform facade for Lua and C#: which platform runs, and the device features of the Android
/// activity (local push, camera and gallery, CG video, PC web login, QR code, brightness, device
/// info). Each feature calls the activity method of the same name; pictures come back to
/// PhotoHeaderControl.ShowPhotoPlus by Unity message. GameMain adds it to its own object.
/// </summary>
public class PlatformManager : MonoBehaviour
{
    /// <summary>Whether the game window has the focus; Unity reports it in OnApplicationFocus.</summary>
    public static bool UnityFocused = true;

    private void OnApplicationFocus(bool focus)
    {
        UnityFocused = focus;
    }

    private static AndroidJavaObjectProxy GetMainActivity()
    {
        return AndroidUtil.Current();
    }

    public static bool IsEditor()
    {
        return Application.isEditor;
    }

    public static bool IsIOS()
    {
        return Application.platform == RuntimePlatform.IPhonePlayer;
    }

    public static bool IsAndroid()
    {
        return Application.platform == RuntimePlatform.Android;
    }

    /// <summary>The own App Store package on iOS (PlatformAdapter.GET_IOS_Channel_Type).</summary>
    public static bool IsIOSGAEA()
    {
        return IsIOS() && PlatformAdapter.GET_IOS_Channel_Type() == (int)IOS_Channel_Type.WELTEVEL_APPSTORE;
    }

    /// <summary>The Android package of the HJ channel, whose SDK PlatformAdapter calls.</summary>
    public static bool IsANDROIDHJ()
    {
        return IsAndroid() && PlatformAdapter.GET_Android_Channel_Type() == (int)Android_Channel_Type.Android_HJ;
    }

    public static bool IsWindows()
    {
        return Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor;
    }

    public static void SetUserInfo(string userId, string userName)
    {
        GetMainActivity().Call("SetUserInfo", userId, userName);
    }

    #region 本地推送
    public static void SetPushAccount(string account)
    {
        GetMainActivity().Call("SetPushAccount", account);
    }

    public static void RegisterPushToLocal()
    {
        GetMainActivity().Call("RegisterPushToLocal");
    }

    public static void CancelOnePushToLocal(int id)
    {
        GetMainActivity().Call("CancelOnePushToLocal", id);
    }

    public static void RegisterTimePushToLocal(PushMsgInfo info)
    {
        GetMainActivity().Call("RegisterTimePushToLocal", info.id, info.title, info.type, info.content, info.time, info.param1, info.param2);
    }

    public static void SetPushTitle(string title)
    {
        GetMainActivity().Call("SetPushTitle", title);
    }
    #endregion

    #region 相机相册
    public static void OpenCamera()
    {
        GetMainActivity().Call("OpenCamera");
    }

    public static void OpenPick()
    {
        GetMainActivity().Call("OpenPick");
    }

    /// <summary>The picture comes back cut to height x width, as base64, by ShowPhotoPlus.</summary>
    public static void OpenCameraPlus(bool isEdit, int height, int width, int compress)
    {
        GetMainActivity().Call("OpenCameraPlus", isEdit, height, width, compress);
    }

    public static void OpenPickPlus(bool isEdit, int height, int width, int compress)
    {
        GetMainActivity().Call("OpenPickPlus", isEdit, height, width, compress);
    }
    #endregion

    public static string GetCPUInfoCallJava()
    {
        return GetMainActivity().Call<string>("GetCPUInfoCallJava");
    }

    public static void AndroidPlayCG(string path)
    {
        GetMainActivity().Call("AndroidPlayCG", path);
    }

    public static void IOSPlayCG(string path)
    {
        Handheld.PlayFullScreenMovie(path);
    }

    #region PC扫码登录
    public static void ShowPCLoginWeb(string url, string token, string userId)
    {
        GetMainActivity().Call("ShowPCLoginWeb", url, token, userId);
    }

    public static void OnPCLoginWebShow()
    {
        GetMainActivity().Call("OnPCLoginWebShow");
    }

    public static void OnClosePCWebLogin()
    {
        GetMainActivity().Call("OnClosePCWebLogin");
    }

    public static void UploadWELTEVELLoginForQRCode(string info)
    {
        GetMainActivity().Call("UploadWELTEVELLoginForQRCode", info);
    }

    public static void ApplyQRCode(string code, string info)
    {
        GetMainActivity().Call("ApplyQRCode", code, info);
    }
    #endregion

    /// <summary>Keeps a file or folder out of the iCloud backup; only iOS backs them up.</summary>
    public static void SetFileNotBackUp(string path)
    {
        if (IsIOS()) UnityEngine.iOS.Device.SetNoBackupFlag(path);
    }

    public static void BrightnessSetToDark(int brightness)
    {
        GetMainActivity().Call("BrightnessSetToDark", brightness);
    }

    public static void BrightnessRecover()
    {
        GetMainActivity().Call("BrightnessRecover");
    }

    public static string GetAndroidDownloadPath()
    {
        return GetMainActivity().Call<string>("GetAndroidDownloadPath");
    }

    #region 设备信息
    public static string GetAndroidDeviceIMEI()
    {
        return GetMainActivity().Call<string>("GetAndroidDeviceIMEI");
    }

    public static string GetAndroidDeviceMAC()
    {
        return GetMainActivity().Call<string>("GetAndroidDeviceMAC");
    }

    public static string GetAndroidDeviceNetworkType()
    {
        return GetMainActivity().Call<string>("GetAndroidDeviceNetworkType");
    }

    public static string GetAndroidDeviceIpAdrdress()
    {
        return GetMainActivity().Call<string>("GetAndroidDeviceIpAdrdress");
    }

    public static string GetAndroidDeviceOperator()
    {
        return GetMainActivity().Call<string>("GetAndroidDeviceOperator");
    }

    /// <summary>Battery charge in percent, 0 to 100.</summary>
    public static int GetAndroidBatteryLevel()
    {
        return GetMainActivity().Call<int>("GetAndroidBatteryLevel");
    }

    public static int GetAndroidBatteryState()
    {
        return GetMainActivity().Call<int>("GetAndroidBatteryState");
    }
    #endregion
}
