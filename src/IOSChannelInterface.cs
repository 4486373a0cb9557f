/*
 * Contract an iOS distribution channel implements: login, logout and account switching, opening
 * and closing the channel's player center, reading the signed-in user's name, id, token, platform,
 * channel and app ids, recording the selected server, and in-app purchase.
 */
using UnityEngine;

public enum IOS_Channel_Type
{
	WELTEVEL_APPSTORE = 0,
	HJ_YUEYU = 1,
	WELTEVEL_RENSHEN = 2,
	WELTEVEL_TWAPPSTORE = 3,
}

public interface IOSChannelInterface
{
	//登录（APP校验）
	void Login();
	
	// 退出
	void Logout();
	
	// 切换账户
	void SwitchUser();
	
	// 调出渠道方的角色切换界面
	void PlayerCenter(string serverId, string serverName, string roleId, string roleName);

    // 关闭用户中心
     void PlayerCenterClose();
	
	string GetUserName();
	
	string GetUserId();
	
	string GetUserToken();
	string GetPlatformId();
	string GetChannel();
	
	string GetUserExt();
	
	string GetAPPID();
	
	// 当前所选的服id
	void SetServerID(string serverid);

	//渠道内支付
	void Purchase( string gameName, string productName, float productPrice, string roleID, 
		string zoneID, string productID, string payExt, bool withMask );
}
