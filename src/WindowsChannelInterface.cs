/*
 * Contract a Windows distribution channel implements: login and logout, plus reporting of role
 * creation, role login and logout, level changes and custom events.
 */
using UnityEngine;

public enum Win_Channel_Type
{
	None = 0,
	Win_Weltevel = 1,
	Win_Telsalia_TW = 2,
}

public interface WindowsChannelInterface
{

    //渠道登录（APP校验）
    void Login();

	// 退出
	void Logout();

	// 角色创建
	void RoleCreate( string accountId, string serverId );

	// 再度登入
	void RoleLogin( string accountId, string serverId, int levelId );

	// 登出
	void RoleLogout();

	// 记录角色等级
	void SetLevel( int level );

	// 记录自定义事件(新手引导和 GMTool 专用)
	void SetEvent( string eventName, string paramStr );
	
}
