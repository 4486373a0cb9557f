/*
 * Implements IOSChannelInterface without behaviour: every action method does nothing and every
 * getter returns an empty string. PlatformAdapter.GetIOSAPICall creates one of these when no iOS
 * channel has been set.
 */
using UnityEngine;

public class IOSBaiBaoChannel :IOSChannelInterface
{
    public IOSBaiBaoChannel()
    {

    }

    public void Login()
    {
    }

    public void Logout()
    {
    }

    public void SwitchUser()
    {
    }

    public void PlayerCenter(string serverId, string serverName, string roleId, string roleName)
    {
    }

    public void PlayerCenterClose()
    {
    }

    public string GetUserName()
    {
        return string.Empty;
    }

    public string GetUserId()
    {
        return string.Empty;
    }

    public string GetUserToken()
    {
        return string.Empty;
    }

    public string GetPlatformId()
    {
        return string.Empty;
    }


    public string GetChannel()
    {
        return string.Empty;
    }

    public string GetUserExt()
    {
        return string.Empty;
    }

    /// <summary>
    /// 获取AppStore的编码
    /// </summary>
    /// <returns></returns>
    public string GetAPPID()
    {
        return string.Empty;
    }

    public void SetServerID(string serverid)
    {
    }

    /// <summary>
    /// Does nothing and raises no callback, so a caller waiting on a purchase result gets none.
    /// </summary>
    public void Purchase(string gameName, string productName, float productPrice,
        string roleID, string zoneID, string productID, string payExt, bool withMask)
    {
    }
}
