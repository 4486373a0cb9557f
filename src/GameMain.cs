/*
 * Boots the game and then drives its per-frame work. Awake checks network reachability and either
 * opens a network-check window or runs Init, which makes the object persistent, adds SDK
 * components, and either starts the asset updater or fetches the Lua config directly. Both routes
 * meet at StartLuaCfg, then preLoadAsset, then InitLua, which builds the Lua script manager, runs
 * GameMain.lua and calls its Init and LoginGame functions. From then on, Update and LateUpdate
 * tick the network, loaders, audio and pools, pass frame time and landscape orientation changes to
 * Lua, and the pause and focus handlers report time away in seconds. Named timers in the static
 * costMap log how long each startup step takes.
 */
using LuaInterface;
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using TalnoRa;
using TalnoRa.Cheaper;
using Garvavik.Threading;
using cn.sharesdk.unity3d;
using UnityEngine.CrashLog;
using Glow11;

public class GameMain : MonoBehaviour {
    public delegate void UpdateCallBack();

    public delegate void UpdateGameQuality(GameConst.GameQuality quality);

    /// <summary>
    /// Frames between orientation polls in Update; the counter must exceed this value, so a poll
    /// runs on every 11th frame.
    /// </summary>
    private const int CHECK_SCREEN_ORIENTATION_DELTA = 10;

    /// <summary>
    /// Taken from the singleton when the component is created; Update ticks it only while
    /// GameMainKey.Instance.NetKey is set and the manager reports Initialed.
    /// </summary>
    private NetManager _netManager = NetManager.Instance;

    /// <summary>
    /// When true, GameUpdate hands startup to AssetsUpdater, whose callback later reaches
    /// StartLuaCfg; when false, StartLuaCfg runs at once.
    /// </summary>
    public static bool UseUpdateMode = true;

    /// <summary>
    /// True runs the separate-package downloader at startup; false deletes leftover spg data
    /// instead.
    /// </summary>
    public static bool UseSepPakage = true;

    public static bool UseMandatoryUpdateMode = false;

    /// <summary>
    /// Maps a timer label to its start time in milliseconds; it is static, so every GameMain
    /// instance shares it, and reusing a label overwrites its start.
    /// </summary>
    public static Dictionary<string, long> costMap = new Dictionary<string, long>();

    public LuaScriptMgr uluaMgr;

    private ShareSDK ssdk;

    /// <summary>
    /// When false, SetGameFrameRate returns without changing anything.
    /// </summary>
    public static bool UseFrameRateControl = true;

    //设备的硬件能力级别
    private int deviceQuality = 1;

    /// <summary>
    /// Multicast listeners added by RegisterGameQualityUpdate and invoked by ExeGameQualityUpdate;
    /// cleared on quit.
    /// </summary>
    public UpdateGameQuality qualityUpdate;

    public static GameObject ApprovePfb = null;

    public static GameObject EarPfb = null;

    /// <summary>
    /// Seconds that ApproveFlag stays set once Init finishes, measured by ApproveDelta in Update.
    /// </summary>
    private float ApproveTime = 2f;

    private float EarTime = 2f;

    // 游戏配置等级
    private GameConst.GameQuality gameQuality;

    private const float AspectRadioForPC = 1.7777778f;


    public static bool IsTaiwan = true;

    public static bool IsFirstRunApp = false;

    /// <summary>
    /// Last landscape orientation sent to Lua; because it starts as LandscapeLeft, a device already
    /// in LandscapeLeft triggers no first report.
    /// </summary>
    private DeviceOrientation lastFrameOrientation = DeviceOrientation.LandscapeLeft;

    /// <summary>
    /// Starts at the threshold, so the first frame with Lua loaded increments it to 11 and polls at
    /// once.
    /// </summary>
    int checkScreenOrientationTimer = CHECK_SCREEN_ORIENTATION_DELTA;

    int lastScreenWidthForPC = 1280;
    int lastScreenHeightForPC = 720;

    // 游戏主Tick函数
    private LuaFunction gameMainTick;

    #region Ear && Approve

    /// <summary>
    /// Set at the end of Init and cleared by Update once ApproveDelta reaches ApproveTime; at 60
    /// frames per second that is about 120 frames.
    /// </summary>
    private bool ApproveFlag = false;
    private float ApproveDelta = 0f;

    private bool EarFlag = false;
    private float EarDelta = 0f;
    #endregion

    /// <summary>
    /// The low-memory handler is registered before the network check, so it is in place even when
    /// Init is deferred; with no connection, only the check window opens.
    /// </summary>
    protected void Awake() {
        Application.lowMemory += OnLowMemory;
        if (GetNetWorkState() == 0) {
            CheckNetView.OpenWindow();
        } else {
            Init();
        }
    }

    /// <summary>
    /// Public entry to the same startup sequence that Awake skips when the network is unreachable.
    /// </summary>
    public void ReInit() {
        this.Init();
    }

    private void Init() {
        InitTimeLog_Begin("All -------- GameMain Init");
        FileLogger.Init();

        // 清除之前的Caching数据
        Caching.CleanCache();

        // 游戏初始化
        InitGame();
        // SDK初始化
        InitTimeLog_Begin("-------- InitSdk");
        InitSdk();
        InitTimeLog_End("-------- InitSdk");

        InitTimeLog_Begin("-------- InitShareSDK");
        InitTimeLog_End("-------- InitShareSDK");

        // Kicks off the update or Lua-loading path; ApproveFlag is set only after this call
        // returns.
        GameUpdate();
        this.ApproveFlag = true;
        InitTimeLog_End("All -------- GameMain Init");
    }



    private void GameUpdate() {

        #region 游戏启动页

        // The start-page view is set up before the updater, so updateStateChangeHandler can
        // forward states to it.
        com.weltevel.gameupdate.GameUpdateView.Init();

        if (GameMain.UseMandatoryUpdateMode) {

        }

        if (GameMain.UseUpdateMode) {
            AssetsUpdater.Init(this.updateStateChangeHandler);
        } else {
            this.StartLuaCfg();
        }
        #endregion

        // The separate-package download runs whichever branch above was taken.
        if (GameMain.UseSepPakage) {
            SeparaterDownloader.InitAndRun();
        } else {
            //使用单一包时，清除spg分包数据
            SeparaterDownloader.DeleteOldSpgFile();
        }
    }

    /// <summary>
    /// Loads resource config, requests pool collection 1, then calls callBack right after
    /// GetCollect returns, whether or not that collection's result has arrived.
    /// </summary>
    private void preLoadAsset(Action callBack) {

        InitTimeLog_Begin("ResCfgTools.Init");
        ResCfgTools.Init();
        InitTimeLog_End("ResCfgTools.Init");

        #region 预加载资源
        {
            // This timer is closed at the top of InitLua, so it spans from here to the start of
            // Lua setup.
            InitTimeLog_Begin("Load UILayer");
            CheaperPoolManager.Instance.GetCollect(1, delegate(Dictionary<string, CheaperPoolManager.PreLoadAsset> dirctory) {
            });
        }
        #endregion
        callBack();
    }

    /// <summary>
    /// DontDestroyOnLoad keeps this object and the components added to it later across scene loads;
    /// the frame rate set here can later be lowered through SetGameFrameRate.
    /// </summary>
    private void InitGame() {
        DontDestroyOnLoad(this.gameObject);
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        Application.targetFrameRate = (GameConst.GameFrameRate);
    }

    private void InitBugly() {
    }

    private void InitShareSDK() {
    }

    /// <summary>
    /// Adds the share component only once; later calls with different keys are ignored while ssdk
    /// is set.
    /// </summary>
    public void InitShareSDKEx(string wbAppkey, string wbAppsecret, string wxAppid, string wxAppsecret) {
        if (ssdk == null) {
            ssdk = gameObject.AddComponent<ShareSDK>();
            ssdk.weiboAppKey = wbAppkey;
            ssdk.weiboAppSecret = wbAppsecret;
            ssdk.wechatAppId = wxAppid;
            ssdk.wechatAppSecret = wxAppsecret;
        }
    }


    

    /// <summary>
    /// 初始化SDK模块
    /// </summary>
    private void InitSdk() {
        // Added to the persistent object made in InitGame, so these components survive scene
        // changes.
        base.gameObject.AddComponent<PhotoControl>();
        base.gameObject.AddComponent<PhotoHeaderControl>();
        base.gameObject.AddComponent<PlatformAdapter>();
        base.gameObject.AddComponent<PlatformManager>();
    }

    /// <summary>
    /// 资源更新回调
    /// </summary>
    private void updateStateChangeHandler(int state) {
        WeltevelLogger.info("updateStateChange:" + state);
        // Only NoUpdate and UpdateSuccess continue into Lua loading; every state, including those,
        // is passed to GameUpdateView below.
        switch (state) {
            case AssetsUpdater.NoUpdate:
            case AssetsUpdater.UpdateSuccess:
                this.StartLuaCfg();
                break;
        }
        Debugger.Log("GameInit State:" + state);
        com.weltevel.gameupdate.GameUpdateView.ChangeState(state);
    }

    /// <summary>
    /// 启动初始lua文件下载
    /// </summary>
    private void StartLuaCfg() {
        // The chain continues with GetCfg, then InitLuaCallBack, then preLoadAsset, then InitLua.
        LuaFileCfg.instance.GetCfg(InitLuaCallBack);
    }

    private void InitLuaCallBack() {
        preLoadAsset(InitLua);
    }

    /// <summary>
    /// 初始化lua
    /// </summary>
    public void InitLua() {
        InitTimeLog_End("Load UILayer");
        InitTimeLog_Begin("All -------- InitLua");
        this.InitTimeLog_Begin("new LuaScriptMgr");
        // The manager is created and started before any script runs, because DoFile and
        // CallLuaFunction go through it.
        this.uluaMgr = new LuaScriptMgr();
        this.InitTimeLog_End("new LuaScriptMgr");
        this.uluaMgr.Start();
        this.InitTimeLog_Begin("DoFile GameMain.lua");

        uluaMgr.DoFile("GameMain.lua");

        this.InitTimeLog_End("DoFile GameMain.lua");
        // Later calls look up GameMain.Init, GameMain.LoginGame and GameMainTick by name, so
        // GameMain.lua is expected to define them.
        uluaMgr.CallLuaFunction("GameMain.Init");

        //启动cheaptouch
        base.gameObject.AddComponent<CheapTouch>();

        this.InitTimeLog_Begin("checkLuaDebug");
        this.checkLuaDebug();
        this.InitTimeLog_End("checkLuaDebug");

        // CheapTouch is added after GameMain.Init and before LoginGame.
        uluaMgr.CallLuaFunction("GameMain.LoginGame");
        InitTimeLog_End("All -------- InitLua");
        this.gameMainTick = uluaMgr.GetLuaFunction("GameMainTick");
    }

    private void checkLuaDebug() {
    }

    [NoToLua]
    public void Update() {
        float dt = Time.deltaTime;

        // Counts up once per frame until ApproveTime is reached; with ApproveTime 2 and dt 0.5,
        // the flag clears on the fourth frame.
        if (this.ApproveFlag) {
            if (this.ApproveDelta < this.ApproveTime) {
                this.ApproveDelta += dt;
                if (this.ApproveDelta >= this.ApproveTime) {
                    this.ApproveFlag = false;
                }
            }
        }

        if (GameMainKey.Instance.NetKey && _netManager.Initialed) {
            _netManager.Tick(dt);
        }
        StreamingAssetLoader.Instance.Tick(dt);

        CoroutineManager.Instance.Tick(dt);

        CheapAudioManager.Instance.Tick(dt);
        ImageSetLoadManager.Instance.Tick(dt);
        PosTrackManager.Instance.Tick(dt);

        // While LuaScriptMgr.Instance is null, only the C# managers above and ActionStepProxy
        // tick.
        if (LuaScriptMgr.Instance != null) {
            LuaScriptMgr.Instance.CallLuaFunction("GameMainTick", dt);

            checkScreenOrientationTimer++;
            DeviceOrientation newOri = Input.deviceOrientation;
            // The poll rate comes from the counter; the orientation is read every frame but
            // compared only here.
            if (checkScreenOrientationTimer > CHECK_SCREEN_ORIENTATION_DELTA) {
                checkScreenOrientationTimer = 0;

                if (lastFrameOrientation != newOri) {
                    // Portrait and face-up or face-down readings are ignored and leave
                    // lastFrameOrientation unchanged, so going back to the same landscape side
                    // sends nothing.
                    if (newOri == DeviceOrientation.LandscapeLeft || newOri == DeviceOrientation.LandscapeRight) {
                        lastFrameOrientation = newOri;
                        LuaScriptMgr.Instance.CallLuaFunction("GameDeviceOrientationChange", lastFrameOrientation);
                    }
                }
            }
            // The manager's own update runs after the GameMainTick call for the frame.
            LuaScriptMgr.Instance.Update();
        }

        // Ticked every frame whether or not Lua is loaded.
        ActionStepProxy.Tick();
    }

    public ShareSDK GetShareSDK() {
        return this.ssdk;
    }

    /// <summary>
    /// Limits autorotation to the two landscape sides.
    /// </summary>
    public void SetNormalScreen() {
        Screen.autorotateToLandscapeLeft = true;
        Screen.autorotateToLandscapeRight = true;
        Screen.autorotateToPortrait = false;
        Screen.autorotateToPortraitUpsideDown = false;
        Screen.orientation = ScreenOrientation.AutoRotation;
    }

    /// <summary>
    /// Locks portrait; the Update poll still reacts only to landscape device readings.
    /// </summary>
    public void SetPortraitScreen() {
        Screen.orientation = ScreenOrientation.Portrait;
    }

    public ScreenOrientation GetScreenOrientation() {
        return Screen.orientation;
    }



    private void ResizeScreenForPCPlatform() {
    }

    /// <summary>
    /// 设置设备硬件能力
    /// </summary>
    /// <param name="quality"></param>
    public void SetDeviceQuality(int quality) {
        Debug.Log("set c# SetDeviceQuality quality = " + quality);
        this.deviceQuality = quality;
    }

    public int GetDeviceQuality() {
        return this.deviceQuality;
    }

    public void SetGameQualityValue(int gameQuality) {
        // The int is cast without a range check, and listeners learn of the change only when
        // ExeGameQualityUpdate is called.
        this.gameQuality = (GameConst.GameQuality)gameQuality;
    }

    public GameConst.GameQuality GetGameQualityValue() {
        return this.gameQuality;
    }

    public void RegisterGameQualityUpdate(UpdateGameQuality update) {
        this.qualityUpdate += update;
    }

    public void ExeGameQualityUpdate() {
        if (this.qualityUpdate != null) {
            this.qualityUpdate(this.gameQuality);
        }
    }

    public void OnInitScene() {
        Debug.Log("OnInitScene-->>" + Application.loadedLevelName);

    }



    /// <summary>
    /// Removes the low-memory handler that Awake added and destroys the Lua manager created in
    /// InitLua.
    /// </summary>
    protected void OnDestroy() {
        Application.lowMemory -= OnLowMemory;
        if (this.uluaMgr != null) {
            this.uluaMgr.Destroy();
            this.uluaMgr = null;
        }
        Debug.Log("~GameMain was destroyed");
    }

    private void LateUpdate() {
        // Pools tick after every Update has run; _gameTime adds scaled deltaTime, so it follows
        // Time.timeScale.
        CheaperPoolManager.Instance.Tick(Time.deltaTime);
        _gameTime += Time.deltaTime;
    }

    private float _gameTime;

    public float GetGameTime() {
        return _gameTime;
    }

    public void SetGameFrameRate(int frameRate) {
        if (!GameMain.UseFrameRateControl) {
            return;
        }

        // Accepts 0 to 30 inclusive: 45 is rejected, while 20 is applied only if it differs from
        // GameConst.GameCurrentFrameRate.
        if (frameRate > 30 || frameRate < 0) {
            return;
        }

        if (frameRate != GameConst.GameCurrentFrameRate) {
            GameConst.GameCurrentFrameRate = frameRate;
            Application.targetFrameRate = (frameRate);
        }
    }

    //当前的应用处于非焦点状态
    private DateTime m_LogoutTime;

    // 游戏重新获得应用的焦点
    private DateTime m_LoginTime;
    
    private DateTime m_LogoutFocusTime;
    private DateTime m_LoginFocusTime;

    /// <summary>
    /// Pausing sends 0 to Lua; resuming sends the seconds since the last pause, so a pause at
    /// 10:00:00 and a resume at 10:00:45 send 45. If no pause was recorded, the span starts from
    /// DateTime's default value.
    /// </summary>
    private void OnApplicationPause(bool isPause) {
        if (isPause) {
            m_LogoutTime = DateTime.Now;
        } else {
            m_LoginTime = DateTime.Now;
        }

        if (LuaScriptMgr.Instance != null) {
            if (isPause) {
                LuaScriptMgr.Instance.CallLuaFunction("GameMain.OnApplicationPause", isPause, 0);
                CheapSystemInfoManager.Instance.OnAppPause();
            } else {
                CheapSystemInfoManager.Instance.OnAppAwake();
                TimeSpan ts = m_LoginTime - m_LogoutTime;
                double time = ts.TotalSeconds;
                LuaScriptMgr.Instance.CallLuaFunction("GameMain.OnApplicationPause", isPause, time);
            }
        }
    }

    private void OnLowMemory() {
        CheapSystemInfoManager.Instance.OnReceivedMemoryWarning();
    }

    /// <summary>
    /// Same scheme as pausing, with separate timestamps so focus and pause spans do not mix.
    /// </summary>
    private void OnApplicationFocus(bool isFocus){
        if (!isFocus) {
            m_LogoutFocusTime = DateTime.Now;
        } else {
            m_LoginFocusTime = DateTime.Now;
        }

        if (LuaScriptMgr.Instance != null) {
            if (!isFocus) {
                LuaScriptMgr.Instance.CallLuaFunction("GameMain.OnApplicationFocus", isFocus, 0);
            } else {
                TimeSpan ts = m_LoginFocusTime - m_LogoutFocusTime;
                double time = ts.TotalSeconds;
                LuaScriptMgr.Instance.CallLuaFunction("GameMain.OnApplicationFocus", isFocus, time);
            }
        }
    }

    /// <summary>
    /// Unity calls this before OnDestroy, so Lua's GameMain.OnDestroy runs while the manager still
    /// exists; OnDestroy then tears the manager down.
    /// </summary>
    private void OnApplicationQuit() {
        if (NetManager.Instance != null) {
            NetManager.Instance.Close();
        }

        qualityUpdate = null;
        // //清除之前的Caching数据
        Caching.CleanCache();
        if (this.uluaMgr != null) {
            this.uluaMgr.CallLuaFunction("GameMain.OnDestroy");
        }
    }

    /// <summary>
    /// 对indexInit进行分析时间
    /// </summary>
    public void InitTimeLog_Begin(string str) {
        // Removing first lets a label be restarted; Ticks divided by 10000 gives milliseconds, so
        // 15,000,000 ticks become 1500 ms.
        if (costMap.ContainsKey(str)) {
            costMap.Remove(str);
        }

        long time = (DateTime.Now.Ticks / 10000);
        costMap.Add(str, time);
    }

    public void InitTimeLog_End(string str) {
        // A label with no Begin logs nothing; the entry is kept, so a second End measures from the
        // same start again.
        if (costMap.ContainsKey(str)) {
            long now = (DateTime.Now.Ticks / 10000);
            long begintime = costMap[str];
            Debugger.Log("[InitTimeLog] =============== [" + str + "]   cost time   [" + (now - begintime) + "] ms ");
        }
    }


    public void InitUnityUnityCrashLog(string UPID, string version) {
        CrashReporting.Init(UPID, version, string.Empty);
    }

    /// <summary>
    /// 网络状态
    /// </summary>
    /// <returns></returns>
    private int GetNetWorkState() {
        // Returns 0 for no connection, 1 for a carrier network, 2 for a local network; Awake only
        // tests for 0.
        if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork) {
            return 1;
        } else if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork) {
            return 2;
        } else if (Application.internetReachability == NetworkReachability.NotReachable) {
            return 0;
        }
        return 0;
    }

    public void SetGUICameraGlowComponent(bool state) {
        // Turning it on reuses any existing Glow11 and applies fixed settings; turning it off
        // destroys every Glow11 on the GUI camera.
        if (state) {
            Glow11.Glow11 glow = ioo.guiCamera.gameObject.GetComponent<Glow11.Glow11>();
            if (glow == null) {
                glow = ioo.guiCamera.gameObject.AddComponent<Glow11.Glow11>();
            }
            glow.settings.downsampleSteps = 1;
            glow.settings.innerStrength = 1.5f;
            glow.settings.outerStrength = 1.5f;
            glow.settings.boostStrength = 2.0f;
        } else {
            if (ioo.guiCamera.gameObject.GetComponent<Glow11.Glow11>() != null) {
                Glow11.Glow11[] arr = ioo.guiCamera.gameObject.GetComponents<Glow11.Glow11>();
                foreach (Glow11.Glow11 g in arr) {
                    Destroy(g);
                }
            }
        }
    }

    #region "IOS 下载"
    [DllImport("__Internal")]
    private static extern void _ocCommonDownload(string strFileName, string strUrl, string finishCallback, string processCallback);


    public static void StartDownloadForIOS(string filePath, string url, string callBack) {
        // Deleting any existing file first means the native download writes a fresh one; progress
        // is always sent to OnAnnouncementGetterDownloadProcess, while callBack names the
        // completion method.
        Loom.DispatchToMainThread(() => {
            if (System.IO.File.Exists(filePath)) {
                System.IO.File.Delete(filePath);
            }
            _ocCommonDownload(filePath, url, callBack, "OnAnnouncementGetterDownloadProcess");
        }, false, true);
    }

    public void OnAnnouncementGetterDownloadProcess(string bytesStr) {
    }

    //unity下载内容完成后会调用的回调
    public void OnAnnouncementGetterDownloadComplete(string successStr) {
        // Only the exact, case-sensitive string "true" counts as success; null or any other text
        // means failure. The handlers below parse it the same way.
        bool success = (successStr != null) && successStr.Equals("true");
        AnnouncementGetter.downLoadCompleteHandler(success);
    }

    public void OnAnnouncementGetterDownLoadMD5Handler(string successStr) {
        bool success = (successStr != null) && successStr.Equals("true");
        AnnouncementGetter.downLoadMD5Handler(success);
    }

    public void OnAssetsUpdateDownloadHandler(string successStr) {
        bool success = (successStr != null) && successStr.Equals("true");
        AssetsUpdateCheck.downloadVerMD5Handler(success);
    }

    public void OnAssetsUpdateDownloadVerHandler(string successStr) {
        bool success = (successStr != null) && successStr.Equals("true");
        AssetsUpdateCheck.downloadVerHandler(success);
    }

    public void OnServerlistGetterComplete(string successStr) {
        bool success = (successStr != null) && successStr.Equals("true");
        ServerlistGetter.downLoadCompleteHandler(success);
    }

    public void OnServerlistGetterMD5Complete(string successStr) {
        bool success = (successStr != null) && successStr.Equals("true");
        ServerlistGetter.downLoadMD5Handler(success);
    }

    public void OnAssetsUpdaterDownloadVerHandler(string successStr) {
        // Looks up the object named GameMain on each call and hands AssetsUpdater the raw string.
        GameObject gmObj = GameObject.Find("GameMain");
        AssetsUpdater item = gmObj.GetComponent<AssetsUpdater>();
        bool success = (successStr != null) && successStr.Equals("true");
        item.downloadVerHandler(successStr);
    }

    public void OnAssetsUpdaterDownloadPgcfgHandler(string successStr) {
        GameObject gmObj = GameObject.Find("GameMain");
        AssetsUpdater item = gmObj.GetComponent<AssetsUpdater>();
        item.downloadPgcfgHandler(successStr);
    }

    #endregion

    //用于 android
    public void OnClickAndroidBackBtn() {
        // The back button is forwarded only once Lua exists.
        if (LuaScriptMgr.Instance != null) {
            LuaScriptMgr.Instance.CallLuaFunction("OnClickAndroidBackBtn");
        }
    }

}
