/*
 * A MonoBehaviour that routes game requests to the native platform layer. Most calls go one of two
 * ways. Some go to a shared AndroidChannelInterface, created on first use as AndroidHJChannel.
 * Others call Java methods by name on the current activity, obtained from AndroidUtil.Current().
 * Native status and info callbacks arrive as strings on instance methods. These are matched
 * against the status constants and forwarded to Lua functions through LuaScriptMgr. The GATA
 * methods send analytics events, including the strings assembled by GATACustomUtils. iOS and
 * Windows paths mostly return fixed values or do nothing.
 */
using UnityEngine;
using System.Runtime.InteropServices;
using System.Diagnostics;

/// <summary>
/// 平台适配器 处理平台间相同的内容，不同的SDK在Android中内部实现
/// </summary>
public class PlatformAdapter : MonoBehaviour
{
    #region 跨平台sdk定义
    /// <summary>
    /// Shared by all instances and filled on first use by the Get…APICall methods. IOSAPICall is
    /// public, so other code can assign a different channel before first use.
    /// </summary>
    public static IOSChannelInterface IOSAPICall;
    private static AndroidChannelInterface AndroidAPICall;
    private static WindowsChannelInterface WindowsAPICall;
    #endregion

    /// <summary>
    /// Status strings compared by value in AndroidSdkCallBack; they must match exactly what the
    /// native side sends. They are marked NoToLua, so the Lua binding does not expose them.
    /// </summary>
    [NoToLua]
    public static string INIT_STATUS_SUCCESS = "INIT_STATUS_SUCCESS";
    [NoToLua]
    public static string INIT_STATUS_FAIL = "INIT_STATUS_FAIL";
    [NoToLua]
    public static string LOGIN_STATUS_SUCCESS = "LOGIN_STATUS_SUCCESS";
    [NoToLua]
    public static string LOGIN_STATUS_FAIL = "LOGIN_STATUS_FAIL";
    [NoToLua]
    public static string LOGOUT_STATUS_SUCCESS = "LOGOUT_STATUS_SUCCESS";
    [NoToLua]
    public static string LOGOUT_STATUS_FAIL = "LOGOUT_STATUS_FAIL";
    [NoToLua]
    public static string EXIT_STATUS_SUCCESS = "EXIT_STATUS_SUCCESS";
    [NoToLua]
    public static string EXIT_STATUS_FAIL = "EXIT_STATUS_FAIL";

    /// <summary>
    /// ios 导入方法
    /// </summary>
    /// <param name="roleId"></param>
    /// <param name="serverId"></param>
    [DllImport("__Internal", EntryPoint = "_WeltevelDataRoleCreate")]
    private static extern void _WeltevelDataRoleCreate(string roleId, string serverId);

    /// <summary>
    /// Entry points linked into the iOS player through "__Internal". They resolve only in an iOS
    /// build.
    /// </summary>
    [DllImport("__Internal", EntryPoint = "_WeltevelDataRoleLogin")]
    private static extern void _WeltevelDataRoleLogin(string roleId, string serverId, int level);

    [DllImport("__Internal", EntryPoint = "_WeltevelDataRoleLevelUp")]
    private static extern void _WeltevelDataRoleLevelUp(string roleId, int level);

    [DllImport("__Internal", EntryPoint = "_WeltevelDataRoleLogout")]
    private static extern void _WeltevelDataRoleLogout(string roleId);

    [DllImport("__Internal", EntryPoint = "_GetWeltevelDataGetAppVersion")]
    private static extern string _GetWeltevelDataGetAppVersion();

    [DllImport("__Internal", EntryPoint = "_GetWeltevelDataAppID")]
    private static extern string _GetWeltevelDataAppID();

    [DllImport("__Internal", EntryPoint = "_GetWeltevelDataAppChannel")]
    private static extern string _GetWeltevelDataAppChannel();

    [DllImport("__Internal", EntryPoint = "_WeltevelDataSetEvent")]
    private static extern void _WeltevelDataSetEvent(string eventName, string paramStr);

    [DllImport("__Internal", EntryPoint = "_WeltevelDataSetSingleEvent")]
    private static extern void _WeltevelDataSetSingleEvent(string eventName);

    [DllImport("__Internal", EntryPoint = "_ShowCustomerService")]
    private static extern void _ShowCustomerService(string serverId, string serverName, string roleId, string roleName);

    [DllImport("__Internal", EntryPoint = "_HideCustomerService")]
    private static extern void _HideCustomerService();

    /// <summary>
    /// Returned unchanged by GetReplaceToken.
    /// </summary>
    private static string replaceToken = "REPLACE_TOKEN_PLACEHOLDER";

    /// <summary>
    /// windows下是否有相同名称的进程存在
    /// </summary>
    /// <returns></returns>
    public static bool HaveSameNameProcess()
    {
        // Always false, whatever processes are running.
        return false;
    }

    /// <summary>
    /// 返回当前进程的名称
    /// </summary>
    /// <returns></returns>
    public static string GetCurrentProcessName()
    {
        // Reads the name of the running process through System.Diagnostics.
        Process process = Process.GetCurrentProcess();
        return process.ProcessName;
    }

    /// <summary>
    /// Fixed channel types: 0 for iOS, 0 for Windows, 1 for Android.
    /// </summary>
    public static int GET_IOS_Channel_Type()
    {
        return 0;
    }

    public static int GET_Win_Channel_Type()
    {
        return 0;
    }

    public static int GET_Android_Channel_Type()
    {
        return 1;
    }



    // Use this for initialization
    void Awake()
    {
    }

    /// <summary>
    /// Lazily creates the iOS channel. The default one does nothing and returns empty strings.
    /// </summary>
    private static IOSChannelInterface GetIOSAPICall()
    {
        if (IOSAPICall == null)
        {
            IOSAPICall = new IOSBaiBaoChannel();
        }
        return IOSAPICall;
    }

    /// <summary>
    /// Created once and then reused by every Android call below, so login state and ids held by the
    /// channel persist across calls.
    /// </summary>
    private static AndroidChannelInterface GetAndrodAPICall()
    {
        if (AndroidAPICall == null)
        {
            AndroidAPICall = new AndroidHJChannel();
        }
        return AndroidAPICall;
    }

    private static WindowsChannelInterface GetWindowsAPICall()
    {
        // No member assigns WindowsAPICall, so this always returns null.
        if (WindowsAPICall == null)
        { }
        return WindowsAPICall;
    }

    /// <summary>
    /// windows平台sdk初始化，只做实例化
    /// </summary>
    private void InitWindowsGATA()
    {
    }

    /// <summary>
    /// The proxy to the current Android activity; the Java methods called on it must exist under
    /// exactly these names.
    /// </summary>
    private static AndroidJavaObjectProxy GetMainActivity()
    {
        return AndroidUtil.Current();
    }

    public static string GetReplaceToken()
    {
        return replaceToken;
    }

    public static string GetTWAndroidChannel()
    {
        return "TW_GooglePlay";
    }

    /// <summary>
    /// android 8.0平台充值接口
    /// </summary>
    public void HJPurchase(int price,string productName,string productId,
        string appName,string appUserName,string appUserId,
        string appUserLevel,string cpInfoName,string serverId, string ext)
    {
        // Forwards every argument unchanged to the Android channel.
        GetAndrodAPICall().Purchase(price, productName, productId, appName, appUserName, appUserId,
            appUserLevel, cpInfoName, serverId,ext);
    }

    /// <summary>
    /// 充值，IOS平台接口
    /// </summary>
    /// <param name="roleID"></param>
    /// <param name="productID"></param>
    public void IOSPurchase(string gameName, string productName, float productPrice,
        string roleID, string zoneID, string productID, string payExt, bool withMask)
    {
        // Only logs; nothing is forwarded to IOSAPICall, so no purchase takes place.
        WeltevelLogger.info("== IOSPurchase Purchase1");
    }

    public void PCPurchase( string token, string gameId , string serverId , string roleId ,
        string productID, string payExt, string gameOrder, string clientVersion, bool isAndroidUser)
    {
    }


    public void OnPCPurchaseClose()
    {
        WeltevelLogger.info("======= OnPCPurchaseClose === ");
    }

    /// <summary>
    /// 登录，By Android
    /// </summary>
    public void LoginGameSdK()
    {
        GetAndrodAPICall().Login();
    }

    /// <summary>
    /// Reopens login by calling the same Login as LoginGameSdK. It is triggered by
    /// LOGIN_STATUS_FAIL, so each failure reopens the dialog again.
    /// </summary>
    public void LoginFailOpenLoginDialog()
    {
        GetAndrodAPICall().Login();
    }

    /// <summary>
    /// 切换账号，By Android
    /// </summary>
    public void SwitchAccountGameSdK()
    {
        GetAndrodAPICall().SwitchUser();
    }

    /// <summary>
    /// 提交扩展数据，By Android
    /// </summary>
    /// <param name="roleId"></param>
    /// <param name="roleName"></param>
    /// <param name="roleLevel"></param>
    /// <param name="zoneId"></param>
    /// <param name="zoneName"></param>
    /// <param name="roleCTime"></param>
    /// <param name="roleLevelMTime"></param>
    /// <param name="subType"></param>
    public void SubmitExtendData(string roleId, string roleName, string roleLevel,
        string zoneId, string zoneName, string roleCTime, string roleLevelMTime, string subType)
    {
        GetAndrodAPICall().SubmitExtendData(roleId, roleName, roleLevel, zoneId, zoneName, roleCTime,
            roleLevelMTime, subType);
    }

    /// <summary>
    /// 安卓版退出接口
    /// </summary>
    public void ExitGameSDK()
    {
        // Exit goes to the activity's Java "exit" method, not through the channel object.
        GetMainActivity().Call("exit");
    }

    /// <summary>
    /// 官方包注销登录接口
    /// </summary>
    public void LogoutGameSDK()
    {
        GetAndrodAPICall().Logout();
    }

    /// <summary>
    /// 获取用户ID
    /// </summary>
    /// <returns></returns>
    public string GetUserId()
    {
        return GetAndrodAPICall().GetUserId();
    }

    /// <summary>
    /// 获取客户点ID--600000xxx这种
    /// </summary>
    /// <returns></returns>
    public static string GetPlatformID()
    {
        // Static, so the static GetPlatformType can map the returned id.
        return GetAndrodAPICall().GetPlatformId();
    }

    /// <summary>
    /// 获取AppID
    /// </summary>
    /// <returns></returns>
    public string GetAppID()
    {
        return GetAndrodAPICall().GetAPPID();
    }

    /// <summary>
    /// 是否是认审平台IOS
    /// </summary>
    /// <returns></returns>
    public static bool IsRenShenIOS()
    {
        return false;
    }

    /// <summary>
    /// 返回渠道
    /// </summary>
    /// <returns></returns>
    public static string GetChannel()
    {
        // GATACustomUtils uses this value for its "channel:" field, and AndroidSdkCallBack passes
        // it to Lua at login.
        return GetAndrodAPICall().GetChannel();
    }

    /// <summary>
    ///  返回用户ID和扩展信息的整合字符串
    /// </summary>
    /// <returns></returns>
    [NoToLua]
    public string GetExt()
    {
        return GetAndrodAPICall().GetUserExt();
    }

    /// <summary>
    /// 返回登录Token
    /// </summary>
    /// <returns></returns>
    [NoToLua]
    public string GetToken()
    {
        return GetAndrodAPICall().GetUserToken();
    }

    public static void SetServerID(string serverid)
    {
        GetAndrodAPICall().SetServerID(serverid);
    }

    #region GATA定义

    /// <summary>
    /// 获取应用ID，GATA接口
    /// </summary>
    /// <returns></returns>
    public string GetGATAAppId()
    {
        // Call<string> returns the Java method's string result.
        return GetMainActivity().Call<string>("getGATAAppId");
    }

    /// <summary>
    /// 获取渠道类型，GATA接口
    /// </summary>
    /// <returns></returns>
    public string GetGATAChannel()
    {
        return GetMainActivity().Call<string>("getGATAChannel");
    }

    /// <summary>
    /// 获取用户ID，GATA接口
    /// </summary>
    /// <returns></returns>
    public string GetGATAAccountID()
    {
        return GetMainActivity().Call<string>("getGATAAccountID");
    }

    /// <summary>
    /// 获取当前应用的版本 gata接口
    /// </summary>
    /// <returns></returns>
    public string GetGATAAppVersion()
    {
        return GetMainActivity().Call<string>("getGATAAppVersion");
    }

    #region player

    /// <summary>
    /// 展示社区悬浮窗
    /// </summary>
    /// <param name="serverId"></param>
    /// <param name="serverName"></param>
    /// <param name="roleId"></param>
    /// <param name="roleName"></param>
    public void WeltevelSDKShowCircleView(string serverId, string serverName, string roleId, string roleName)
    {
        WeltevelLogger.info("WeltevelSDKShowCircleView serverId = " + serverId + " serverName = " + serverName + " roleId = " + roleId + " roleName = " + roleName);
        // The parameters are logged, then passed to the channel's PlayerCenter.
        GetAndrodAPICall().PlayerCenter(serverId, serverName, roleId, roleName);
    }

    /// <summary>
    /// 展示会员中心
    /// </summary>
    /// <param name="serverId"></param>
    /// <param name="serverName"></param>
    /// <param name="roleId"></param>
    /// <param name="roleName"></param>
    public void WeltevelSDKShowPlayerCenter(string serverId, string serverName, string roleId, string roleName)
    {
    }

    /// <summary>
    /// 隐藏社区悬浮窗
    /// </summary>
    public void HideWeltevelCircleView()
    {
    }

    /// <summary>
    /// 判断可否显示社区悬浮窗和会员中心？
    /// </summary>
    public bool CanShowWeltevelCircleView()
    {
        // The answer comes entirely from the Android channel.
        return GetAndrodAPICall().CanShowPlayerCenter();
    }
    #endregion player

    #endregion

    /// <summary>
    /// 安卓端SDK初始化回调函数
    /// </summary>
    /// <param name="sdkstatus"></param>
    /// 
    [NoToLua]
    public void AndroidSdkCallBack(string sdkstatus)
    {
        UnityEngine.Debug.Log("PlatformAdapter.AndroidSdkCallBack, sdkstatus = " + sdkstatus);
        // Statuses are compared as strings. Any status that matches no branch is ignored after the
        // log line, and several matched branches are empty.
        if (sdkstatus == INIT_STATUS_SUCCESS)
        {

        }
        else if (sdkstatus == INIT_STATUS_FAIL)
        {

        }
        else if (sdkstatus == LOGIN_STATUS_SUCCESS)
        {
            // The user id is joined with the platform id by '$'; for example, user "123" on
            // platform "hjad" gives "123$hjad". The five values are passed to Lua in this order.
            string userId = GetUserId() + "$" + GetPlatformID();
            string token = GetToken();
            string appId = GetAppID();
            string channel = GetChannel(); //获取渠道
            string exdata = GetExt();//额外信息

            LuaScriptMgr.Instance.CallLuaFunction("GameSdkManager.SetLoginInfo", userId, token, appId, channel, exdata);
        }
        else if (sdkstatus == LOGIN_STATUS_FAIL)
        {
            LoginFailOpenLoginDialog();
        }
        else if (sdkstatus == LOGOUT_STATUS_SUCCESS)
        {
            // After a successful logout, Lua is told to return the game to its logged-out state.
            LuaScriptMgr.Instance.CallLuaFunction("GameSdkManager.LogoutGame");
        }
        else if (sdkstatus == LOGOUT_STATUS_FAIL)
        {
        }
        else if (sdkstatus == EXIT_STATUS_SUCCESS)
        {
        }
        else if (sdkstatus == EXIT_STATUS_FAIL)
        {
        }
    }

    [NoToLua]
    public void AndroidWELTEVELInfoCallBack(string info)
    {
        // Passes the native config info string to Lua unchanged.
        LuaScriptMgr.Instance.CallLuaFunction("GameApplication.AndroidSDKConfigInfoCall",info);
    }

    /// <summary>
    /// IOS端SDK初始化回调函数
    /// </summary>
    /// <param name="sdkstatus"></param>
    [NoToLua]
    public void IOSSdkCallBack(string sdkstatus)
    {
    }

    /// <summary>
    /// 角色创建 应用注入
    /// </summary>
    /// <param name="accountId"></param>
    /// <param name="serverId"></param>
    public void GATARoleCreate(string accountId, string serverId)
    {
        // The level is passed as an int to the Java method; the ids are passed as strings.
        GetMainActivity().Call("GATARoleCreate", accountId, serverId);
    }

    /// <summary>
    /// 角色登陆 应用注入
    /// </summary>
    /// <param name="accountId"></param>
    /// <param name="serverId"></param>
    /// <param name="levelId"></param>
    public void GATARoleLogin(string accountId, string serverId, int levelId)
    {
        GetMainActivity().Call("GATARoleLogin", accountId, serverId, levelId);
    }

    /// <summary>
    /// 角色退出 应用必注入
    /// </summary>
    /// <param name="accountId"></param>
    public void GATARoleLogout(string accountId)
    {
        GetMainActivity().Call("GATARoleLogout", accountId);
    }

    /// <summary>
    /// 设置等级 应用必注入
    /// </summary>
    /// <param name="accountId"></param>
    /// <param name="level"></param>
    public void GATASetLevel(string accountId, int level)
    {
        GetMainActivity().Call("GATASetLevel", accountId, level);
    }

    /// <summary>
    /// 游戏过程中自定义事件 应用必注入
    /// </summary>
    /// <param name="eventName"></param>
    /// <param name="serverId"></param>
    /// <param name="roleId"></param>
    /// <param name="roleLevel"></param>
    public static void GATASendEventUseAF(string eventName, string serverId, string roleId, string roleLevel)
    {
        // All four values go to the Java method "WeltevelAFEvent" as strings.
        GetMainActivity().Call("WeltevelAFEvent",eventName,serverId,roleId,roleLevel);
    }

    /// <summary>
    /// 无参数的事件
    /// </summary>
    /// <param name="eventName"></param>
    public static void GATASendSingleEvent(string eventName)
    {
        UnityEngine.Debug.Log("GATASendSingleEvent " + eventName);

        // Sends only an event name, with no parameter string.
        GetMainActivity().Call("GATASetEvent",eventName);
    }

    /// <summary>
    /// 游戏过程中自定义事件 应用必注入
    /// </summary>
    /// <param name="paramStr"></param>
    public static void GATASendEvent(string paramStr)
    {
        // Every event goes under this fixed name, with the assembled "key:value;…" text as its
        // payload. A null or empty payload sends nothing.
        string eventName = "weltevelShClient";
        if (paramStr == null || paramStr == string.Empty)
            return;
        GetMainActivity().Call("GATASetEventWithHashStr", eventName, paramStr);
    }


    public static void  RestartGame()
    {
        GetMainActivity().Call("RestartGame");
    }

    public static void OpenVPlusView()
    {
        GetMainActivity().Call("OpenVPlus");
    }


    /// <summary>
    /// Maps the platform id to an int: "hjad"→1, "gios"→3, "lala"→7, "ssgm"→5, "apps"→0. Null or
    /// unknown ids also give 0.
    /// </summary>
    public static int GetPlatformType()
    {
        int jpType = 0;
        string glId = GetPlatformID();
        if(glId!=null)
        {
            switch(glId)
            {
                case "hjad": //华南
                    {
                        jpType = 1;
                        break;
                    }
                case "gios"://IOS
                    {
                        jpType = 3;
                        break;
                    }
                case "lala":
                    {
                        jpType = 7;
                        break;
                    }
                case "apps":
                    {
                        jpType = 0;
                        break;
                    }
                case "ssgm":
                    {
                        jpType = 5;
                        break;
                    }
            }
        }




        return jpType;
    }

    #region consts
    /// <summary>
    /// Event name constants; this class does not read them.
    /// </summary>
    public static string EVENT_UPDATE_SUCCESS = "EVENT_UPDATE_SUCCESS";
    public static string EVENT_INIT_SUCCESS = "EVENT_INIT_SUCCESS";
    public static string EVENT_CONNECT_SERVER = "EVENT_CONNECT_SERVER";

    #endregion

    /// <summary>
    /// 获取登录方式
    /// </summary>
    /// <returns></returns>
    public static string GetChannelNoLogin()
    {

        return GetAndrodAPICall().GetChannelNoLogin();
    }

    /// <summary>
    /// 是否允许hjsdk
    /// </summary>
    /// <returns></returns>
    public static bool GetSDKWhetherOpen()
    {
        // The answer comes from PlatformManager, not from the Android channel.
        return PlatformManager.IsANDROIDHJ();
    }

    /// <summary>
    /// 2017.4.21 PC平台二维码扫描
    /// </summary>
    public static void StartScanQRCode(string loginToken, string userID, string channel, string productID, string userInfo)
    {
        // All five values are passed to the Java scanner method unchanged.
        GetMainActivity().Call("startScanQRCode", loginToken, userID, channel, productID, userInfo);
    }

    public static bool CanOpenBBS()
    {
        return GetAndrodAPICall().CanOpenBBS();
    }

    public static void OpenBBS(string roleId, string roleName)
    {
        // roleId and roleName are accepted but not passed on.
        GetAndrodAPICall().OpenBBS();
    }

    public static bool HasCustomerServiceSDK()
    {
        // The Java method name is used as spelled here and must match the activity's method
        // exactly.
        return GetMainActivity().Call<bool>("HasWeltevelCostomService");
    }

    public static void OpenCustomerService(string serverId, string serverName, string roleId, string roleName)
    {
        WeltevelLogger.info(" OpenCustomerService server = " + serverId + " roleId = " + roleId + " name = " + roleName);
        // The server and role parameters are only logged; the Java call takes no arguments.
        GetMainActivity().Call("OpenWeltevelCostomService");
    }

    public static void HideWindow()
    {
    }

    public static void SendNotification(string title, string content)
    {
        // Shows a local notification through the Java method of this name.
        GetMainActivity().Call("SendLocalNotifation",title,content);
    }
}
