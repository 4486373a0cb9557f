using UnityEngine;

public enum Android_Channel_Type
{
	/// <summary>
	/// Zero is the no-channel default.
	/// </summary>
	None = 0,
	Android_HJ = 1,
	Android_Telsalia_TW = 2,
}

/// <summary>
/// Contract an Android channel fulfils for login, user center, data reporting, payment and forum.
/// Purchase takes price as an int here; the iOS contract takes a float.
/// </summary>
public interface AndroidChannelInterface
{
	//APP本身的登录逻辑
    void Login();

	/// <summary>
	/// 游戏内登出
	/// </summary>
	void Logout();

	/// <summary>
	/// 游戏内切换账号
	/// </summary>
	void SwitchUser();

	/// <summary>
	/// 呼出用户中心
	/// </summary>
	/// <param name="serverId">服务器id</param>
	/// <param name="serverName">服务器名称</param>
	/// <param name="roleId">角色id</param>
	/// <param name="roleName">角色名</param>
    void PlayerCenter(string serverId, string serverName, string roleId, string roleName);

	/// <summary>
	/// 尝试关闭用户中心
	/// </summary>
	void PlayerCenterClose();

	/// <summary>
	/// 扩展数据上报接口
	/// </summary>
	/// <param name="roleId">角色ID</param>
	/// <param name="roleName">角色名称</param>
	/// <param name="roleLevel">角色等级</param>
	/// <param name="zoneId">游戏区ID</param>
	/// <param name="zoneName">游戏区名称</param>
	/// <param name="roleCTime">角色创建时间</param>
	/// <param name="roleLevelMTime">角色升级时间</param>
	/// <param name="subType">type for each case1,characterCreate_submit 2,enterGame_submit 3,levelUp_submit</param>
	void SubmitExtendData(string roleId, string roleName,string roleLevel,
		string zoneId, string zoneName,string roleCTime,string roleLevelMTime,
		string subType);
	
	/// <summary>
	/// All identity values, ids included, are exchanged as strings.
	/// </summary>
	string GetUserName();
	
	string GetUserId();
	
	string GetUserToken();

    string GetPlatformId();

    string GetChannel();

    string GetUserExt();

    string GetAPPID();

    string GetChannelNoLogin();

    /// <summary>
    /// 设置当前操作的服务器ID，用于后续推送消息
    /// </summary>
    void SetServerID(string serverid);

	//渠道内支付
	void Purchase( int price,  string productName, string productId, string appName, string appUserName, 
	               string appUserId, string appUserLevel, string cpInfoName, string serverId, string ext );

	/// <summary>
	/// 打开论坛
	/// </summary>
	void OpenBBS();

	/// <summary>
	/// 能否打开论坛
	/// </summary>
	bool CanOpenBBS();

    #region 功能 是否显示 根渠道

    /// <summary>
    /// 根据渠道 是否需要 调用自己的 power center
    /// </summary>
    bool CanShowPlayerCenter();

    #endregion
}
