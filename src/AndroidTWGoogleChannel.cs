/*
 * Adapts AndroidChannelInterface to an Android SDK by calling Java methods, by name, on the object
 * from AndroidUtil.Current(). Login, logout and account switching pass through
 * AndroidUtil.RunOnUIThread and reach Java only from the private Init methods, while the other
 * members call Java directly. SubmitExtendData, PlayerCenterClose and OpenBBS do nothing.
 * GetUserName returns an empty string and CanOpenBBS always returns false, so no member here opens
 * the forum.
 */
using UnityEngine;


public class AndroidTWGoogleChannel : AndroidChannelInterface
{
    #region Java Event
    /// <summary>
    /// Matches AndroidJavaRunnable's no-argument shape, so the private Init methods can be posted
    /// to RunOnUIThread.
    /// </summary>
    private delegate void RunPtr();
    #endregion

    public AndroidTWGoogleChannel()
    {

    }

    /// <summary>
    /// Looked up fresh on each call, never stored in a field.
    /// </summary>
    private static AndroidJavaObjectProxy GetMainActivity()
    {
        return AndroidUtil.Current();
    }

    public void Login()
    {
        // Returns at once with no result; the Java "login" call is made by InitLogic when
        // RunOnUIThread runs it.
        AndroidUtil.RunOnUIThread(new AndroidJavaRunnable(new RunPtr(InitLogic)));
    }

    public void Logout()
    {
        AndroidUtil.RunOnUIThread(new AndroidJavaRunnable(new RunPtr(InitLogout)));
    }

    public void SwitchUser()
    {
        AndroidUtil.RunOnUIThread(new AndroidJavaRunnable(new RunPtr(InitSwitchAccount)));
    }

    //SDK 平台中心
    public void PlayerCenter(string serverId, string serverName, string roleId, string roleName)
    {
        //serverid到后台官网区服信息查找
        //name到后台查找暂时没有，通过id生成
        GetMainActivity().Call("ShowPlayerCenter", serverId, serverName, roleId, roleName);
    }

    /// <summary>
    /// 是否能显示玩家中心，防止一键登录接入SDK未显示中心时重新走登录
    /// </summary>
    /// <returns></returns>
    public bool CanShowPlayerCenter()
    {
        return GetMainActivity().Call<bool>("CanShowPlayerCenter");
    }

    public void PlayerCenterClose()
    {

    }

    /// <summary>
    /// Takes the role and zone values but forwards none of them to Java.
    /// </summary>
    public void SubmitExtendData(string roleId, string roleName, string roleLevel, string zoneId, string zoneName, string roleCTime, string roleLevelMTime, string subType)
    {
    }

    public string GetUserName() //统一传""
    {
        return string.Empty;
    }

    public string GetUserId()
    {
        return GetMainActivity().Call<string>("getUserId");
    }

    public string GetUserToken()
    {
        return GetMainActivity().Call<string>("getUserToken");
    }

    public string GetPlatformId()
    {
        return GetMainActivity().Call<string>("getPlatformId");
    }

    public string GetChannel()
    {
        return GetMainActivity().Call<string>("getChannel");
    }

    public string GetUserExt()
    {
        return GetMainActivity().Call<string>("getExt");
    }

    public string GetAPPID()
    {
        return GetMainActivity().Call<string>("getAppId");
    }

    /// <summary>
    /// The server ID goes to the Java method named "serverid" as its only argument.
    /// </summary>
    public void SetServerID(string serverid)
    {
        //SDK 方法
        GetMainActivity().Call("serverid", serverid);
    }

    public void Purchase(int price, string productName, string productId, string appName, string appUserName, string appUserId, string appUserLevel, string cpInfoName, string serverId, string ext)
    {
        //支付
        GetMainActivity().Call("purchase", price, productName, productId, appName, appUserName, appUserId, appUserLevel, cpInfoName, serverId, ext);
    }

    public string GetChannelNoLogin()
    {
        return GetMainActivity().Call<string>("getHJChannel");
    }


    private void InitLogic()
    {
        GetMainActivity().Call("login");
    }

    private void InitLogout()
    {
        GetMainActivity().Call("logout");
    }

    private void InitSwitchAccount()
    {
        GetMainActivity().Call("changeAccount");
    }


    public bool CanOpenBBS()
    {
        // Answers without asking Java.
        return false;
    }

    public void OpenBBS()
    {
        
    }

}
