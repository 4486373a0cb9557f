/*
 * Drives the hot-update loading screen. Init creates a persistent object carrying this component
 * and loads the wording config. Start instantiates the update prefab. Other code then reports
 * progress through the static ChangeState using integer state codes, and states that arrive before
 * the prefab exists are stored in stateCache and replayed at the end of Start. While isUpdating is
 * set, Update reads download sizes from the AssetsUpdater on GameMain every frame and writes a
 * progress line; once the sizes match, it switches to cycling install texts. Error and
 * confirmation states open a PopMsg dialog whose buttons retry, start the download, open the App
 * Store, quit or restart.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using System;
using TalnoRa.Cheaper;
using System.Runtime.CompilerServices;

namespace com.weltevel.gameupdate
{
    public class GameUpdateView : MonoBehaviour
    {
        /// <summary>
        /// Set by GetVersionSuccess and cleared on success, on failure, or when Update finds too
        /// little free space. While it is true, Update redraws the progress line every frame.
        /// </summary>
        [NoToLua]
        public bool isUpdating = false;
        /// <summary>
        /// 为什么要区分isInstalling与isUpdating两种isInstalling，因为资源的下载时异步的，如果在下载开始后直接显示正在安装的文字，是不正确的。
        /// 因为资源不是一下子下完的。所以安装文字这是在下载完成后才显示
        /// </summary>
        public bool isInstalling = false;

        /// <summary>
        /// 静态实例对象
        /// </summary>
        public static GameUpdateView Instance;

        /// <summary>
        /// 配置文件
        /// </summary>
        static UpDateConfig updateWords;

        /// <summary>
        /// 单个更新界面
        /// </summary>
        GameObject obj_update;

        /// <summary>
        /// 弹窗
        /// </summary>
        PopMsg msgBox;
        
        /// <summary>
        /// 静态文件更新管理器
        /// </summary>
        GameObject gameUpdater;

        /// <summary>
        /// 文件更新脚本(C#)
        /// </summary>
        static AssetsUpdater assetsGetter;

        /// <summary>
        /// 显示更新文字Obj
        /// </summary>
        Text updateField;

        /// <summary>
        /// 显示版本文字
        /// </summary>
        Text versionField;

        /// <summary>
        /// 显示下方文字
        /// </summary>
        Text bottomText;

        /// <summary>
        /// Install messages from the config's install_text value. Init splits them on the
        /// full-width semicolon '；', and ChangeInstallingText shows them in turn.
        /// </summary>
        static string[] install_text;
        /// <summary>
        /// Index of the next install_text entry to show. It wraps to 0 after the last entry.
        /// </summary>
        public int Ins_index = 0;

        /// <summary>
        /// These are the state codes taken by ChangeState and _ChangeState.
        /// </summary>
        [NoToLua]
        public const int NoUpdate = 0;
        [NoToLua]
        public const int UpdateSuccess = 1;
        [NoToLua]
        public const int GetUpdateFail = 2;
        [NoToLua]
        public const int UpdateFail = 3;
        [NoToLua]
        public const int GetVersionSuccess = 4;
        [NoToLua]
        public const int Installing = 5;
        [NoToLua]
        public const int CheckFreeSize = 6;
        [NoToLua]
        public const int NeedRestartToLoadDll = 7;

        [NoToLua]
        public const int LoginInit = 8;

        [NoToLua]
        public const int NeedDestory = 9;

        [NoToLua]
        public const int NeedIOSMandatoryUpdate = 15;

        private GameObject bgParent;
        private GameObject bgImage;
        private bool isNeedCreate = true;
        /// <summary>
        /// Frame counter for the trailing dots in the progress line. The dot pattern advances once
        /// every 10 frames.
        /// </summary>
        private int times = 1;

        string[] pointAry = { ".  ", ".. ", "..." };

        /// <summary>
        /// Seconds since the last background swap. GetPrefabComponent seeds it, and TextTick, with
        /// the full interval so that the first check swaps at once.
        /// </summary>
        float BgTick;

        /// <summary>
        /// Starts at 20, so the first ChangeInstallingText call shows a line immediately whenever
        /// changeTextTime is 20 seconds or less.
        /// </summary>
        public float Ins_TextTick = 20f;

        float TextTick;

        int textIndex;

        int bgIndex;

        /// <summary>
        /// Blocks a second asynchronous background request until BgCallBack clears it.
        /// </summary>
        bool isLoadingBg = false;

        /// <summary>
        /// True once the storage dialog has been shown. A NeedDestory that arrives then only sets
        /// isShowEndDesotroy, and destruction waits for that dialog's button.
        /// </summary>
        bool isShowNeedFreeSize = false;

        bool isShowEndDesotroy = false;

        /// <summary>
        /// Set by NeedRestartToLoadDll, so that any later NeedDestory leaves the restart dialog on
        /// screen.
        /// </summary>
        bool cantDestroy = false;

        /// <summary>
        /// Holds the last state received before the view could handle it; -1 means none. Each early
        /// call overwrites it, so only the newest state is replayed.
        /// </summary>
        public static int stateCache = -1;

        public static void Init()
        {
            TalnoRa.Proxy.AudioProxy.PlayBG("Music/BGM/op");
            GameObject go = new GameObject();
            go.name = "GameUpdateView";
            Instance = go.AddComponent<GameUpdateView>();
            // Order matters here: install_text is split from updateWords, and updateWords is
            // static and only created by GetConfig.
            Instance.GetConfig();
            install_text = updateWords.install_text.Split('；');
            // Keeps the view alive across scene loads until _Destroy removes the component.
            UnityEngine.Object.DontDestroyOnLoad(go);
        }

        public static void ChangeState(int state)
        {
            if (null == Instance)
            {
                stateCache = state;
                return;
            }
            // Instance exists, but Unity runs Start on a later frame, so obj_update may not exist
            // yet. In that case the state is cached for Start to replay.
            if (Instance.obj_update)
            {
                Instance._ChangeState(state);
            }
            else
            {
                stateCache = state;
            }
        }

        public static void Destroy()
        {
            if (Instance)
            {
                Instance._Destroy();
            }
        }

        /// <summary>
        /// Removes the instantiated prefab and this component, but not the GameUpdateView
        /// GameObject itself. Afterwards, Unity's overloaded null checks treat Instance as null, so
        /// ChangeState only caches.
        /// </summary>
        void _Destroy()
        {
            isNeedCreate = false;
            UnityEngine.Object.Destroy(obj_update);
            UnityEngine.Object.Destroy(this);
        }

        void Start()
        {
            GameObject prefab = null;
            // Edge-to-edge devices get the Mix layout prefab.
            if (CheckNetView.IsEdgeToEdgeDevice())
            {
                prefab = Resources.Load("UI/Update/Win_Game_Updater_Mix") as GameObject;
            }
            else
            {
                prefab = Resources.Load("UI/Update/Win_Game_Updater") as GameObject;
            }
            obj_update = UnityEngine.Object.Instantiate(prefab) as GameObject;
            obj_update.transform.parent = this.transform;
            GameObject gameObj = GameObject.Find("GameMain");
            // assetsGetter is static and is read by Update, GetProgress and the dialogs, so
            // GameMain must already carry an AssetsUpdater.
            assetsGetter = gameObj.GetComponent<AssetsUpdater>();
            Outline outline = gameObj.AddComponent<Outline>();
            outline.enabled = false;
            GetPrefabComponent();
            // PopMsg finds its objects in the scene by name, so it has to be built after the
            // prefab is instantiated.
            msgBox = new PopMsg();

            // Replays a state that arrived while obj_update was still missing.
            if (stateCache != -1)
            {
                _ChangeState(stateCache);
            }
        }

        /// <summary>
        /// Does the same setup as Start, but takes an already-loaded object as obj_update instead
        /// of instantiating a prefab, and adds no Outline.
        /// </summary>
        void UpdateComponentLoaded(UnityEngine.Object go)
        {
            obj_update = go as GameObject;
            obj_update.transform.parent = this.transform;
            GameObject gameObj = GameObject.Find("GameMain");
            assetsGetter = gameObj.GetComponent<AssetsUpdater>();
            GetPrefabComponent();
            msgBox = new PopMsg();

            if (stateCache != -1)
            {
                _ChangeState(stateCache);
            }
        }

        /// <summary>
        /// 添加子物体
        /// </summary>
        void GetPrefabComponent()
        {
            // The child names must match the prefab. FindChild returns null for a missing child,
            // and the GetComponent call after it then throws.
            updateField = obj_update.transform.FindChild("et_UpdateField").GetComponent<Text>();
            versionField = obj_update.transform.FindChild("et_versionNum").GetComponent<Text>();
            bgParent = obj_update.transform.FindChild("ep_bigbg").gameObject;
            updateField.text = updateWords.checkVersion;
            versionField.text = string.Empty;
            bottomText = obj_update.transform.FindChild("et_text").GetComponent<Text>();
            // Starting the timers at the full interval makes the first ChangeText or ChangeBG call
            // swap at once.
            TextTick = updateWords.changeTextTime;
            BgTick = updateWords.changeBGTime;
            updateField.text = "正在建立網絡連接..";
        }


        void SetMutliOpenPCView()
        {
            
        }

        /// <summary>
        /// Reads and parses Config/GameUpdateWords.txt synchronously through UpDateConfig's
        /// constructor.
        /// </summary>
        void GetConfig()
        {
            updateWords = new UpDateConfig();
        }



        
        /// <summary>
        /// 状态变更
        /// </summary>
        /// <param name="state">状态值</param>
        void _ChangeState(int state)
        {
            int netWorkState;
            switch (state)
            {
                // Ignored once the restart dialog is up. While the storage dialog is showing,
                // destruction waits for ShowFreeSizeEnd.
                case NeedDestory://需要销毁更新界面
                    if (cantDestroy)
                    {
                        return;
                    }
                    if (isShowNeedFreeSize)
                    {
                        isShowEndDesotroy = true;
                    }
                    else
                    {
                        _Destroy();
                    }
                    break;
                case NoUpdate://不需要更新
                    Debug.Log("GameUpdateView NoUpdate");
                    isUpdating = false;
                    state = LoginInit;
                    break;
                // Shows msg7 and marks the dialog as open, so that a later NeedDestory is
                // deferred.
                case CheckFreeSize://存储空间不足
                    ShowNeedFreeSize();
                    isShowNeedFreeSize = true;
                    break;
                // Writes the up-to-date text and both version numbers, then reports success
                // through GATACustomUtils.
                case UpdateSuccess://热更新成功
                    Debug.Log("GameUpdateView UpdateSuccess");
                    isUpdating = false;
                    updateField.text = updateWords.isLastest;
                    ShowVersionText();
                    isUpdating = false;
                    state = LoginInit;
                    GATACustomUtils.SendUpdateSuccessToGATA();
                    break;
                case GetUpdateFail://热更新文件获取失败
                    Debug.Log("GameUpdateView GetUpdateFail");
                    isUpdating = false;
                    ShowGetUpdataFail();
                    break;
                case UpdateFail://热更新失败
                    Debug.Log("GameUpdateView UpdateFail");
                    isUpdating = false;
                    ShowUpdataFail();
                    break;

                // Starts the progress display. On mobile data, a download larger than
                // noWifiDownSize * 1024 opens the confirm dialog, whose right button calls
                // startLoad; for example, noWifiDownSize 5 gives a limit of 5120 in
                // needDownloadSize's units. On other networks, nothing in this case starts the
                // download.
                case GetVersionSuccess://获取版本成功   由此判断所选择的界面
                    isUpdating = true;
                    ShowVersionText();
                    netWorkState = GetNetWorkState();
                    if (netWorkState == 2 && assetsGetter.needDownloadSize > (updateWords.noWifiDownSize * 1024))
                    {
                        ShowUpdata();
                    }
                    break;

                // Only sets the flag; Update then cycles the install texts.
                case Installing://执行安装
                    isInstalling = true;
                    break;
                // The AssetsUpdater on GameMain may now be a different component, so the cached
                // reference is read again.
                case AssetsUpdater.NativeToNewURL://版本地址变更，更新器已重新加载
                    assetsGetter = GameObject.Find("GameMain").GetComponent<AssetsUpdater>();
                    break;
                case LoginInit://登录初始化
                    loginInit();
                    break;
                // Opens a two-button dialog: the left button opens the App Store and the right
                // button quits.
                case NeedIOSMandatoryUpdate://iOS审核通过需要强制更新
                    ShowNeedIOSMandatoryUpdate();
                    break;
                // cantDestroy stops a later NeedDestory from tearing this dialog down. Its button
                // restarts the game.
                case NeedRestartToLoadDll://需要重启游戏加载新的Lib
                    ShowNeedRestartToLoadDll();
                    cantDestroy = true;
                    break;
            }
        }
        //进度显示
        [NoToLua]
        public void loginInit()
        {
            updateField.text = "正在建立網絡連接..";
        }
        //登录界面调用进度显示
        public static void loginInitText(string str)
        {
            // Does nothing until Init has created Instance.
            if (null == Instance)
            {
                return;
            }
            Instance._loginInitText(str);
        }

        [NoToLua]
        public void _loginInitText(string str)
        {
            if (null != updateField)
            {
                updateField.text = "正在建立網絡連接..";
            }
        }

        void Update()
        {
            // There is nothing to draw until Start has created the prefab.
            if (null == obj_update)
            {
                return;
            }
            float deltaTime = Time.deltaTime;
            if (isUpdating)//更新进度显示
            {
                // A negative deviceFreeSize skips this check. Otherwise, a download larger than
                // the free space stops the progress display and shows msg5 with a retry button.
                if (assetsGetter.deviceFreeSize >= 0 && assetsGetter.needDownloadSize > assetsGetter.deviceFreeSize)
                {
                    isUpdating = false;
                    ShowFreeSize();
                    return;
                }
                // Sizes are divided by 1000 and shown with two decimals followed by "M".
                float needSize = (assetsGetter.needDownloadSize / 1000);
                string needDownSize = needSize.ToString("0.00");
                float size = (assetsGetter.downloadSize / 1000);
                string downloadSize = size.ToString("0.00");

                // Progress is scaled to at most 90 percent, so half downloaded shows 45%. The dot
                // suffix index is (times/10)%3: times 1–9 shows ".  ", 10–19 shows ".. ", 20–29
                // shows "...", and 30 returns to the first pattern.
                updateField.text = string.Format("{0} {1}{2}{3}%   {4}M/{5}M", updateWords.updating, assetsGetter.currentDownLoadVersion, pointAry[(times / 10) % 3], Mathf.Round(GetProgress() * 90), downloadSize, needDownSize);
                times++;
                // Exact equality of the downloaded and needed sizes moves the screen to install
                // texts. ChangeInstallingText is called here so the switch can show a line in this
                // same frame.
                if (assetsGetter.downloadSize == assetsGetter.needDownloadSize)
                {
                    ChangeInstallingText(deltaTime);
                    isInstalling = true;
                    isUpdating = false;
                }
            }
            else if (isInstalling)//安装过程显示文字
            {
                ChangeInstallingText(deltaTime);
            }
            // The bottom text keeps rotating in every state once the prefab exists.
            ChangeText(deltaTime);
        }


        /// <summary>
        /// 更换背景
        /// </summary>
        /// <param name="delta"></param>
        void ChangeBG(float delta)
        {
            // Every changeBGTime seconds, picks a random bgPath entry other than the current one.
            // With DebugSelector.allUseResources, the prefab is loaded synchronously; otherwise
            // one asynchronous request starts and BgCallBack attaches the result.
            BgTick += delta;
            if (BgTick < updateWords.changeBGTime)
                return;
            BgTick = 0;
            if (updateWords.bgPath.Length > 1)
            {
                int index = UnityEngine.Random.Range(0, updateWords.bgPath.Length);
                // The Length > 1 check above guarantees that another index exists, so this loop
                // ends.
                while (index == bgIndex)
                {
                    index = UnityEngine.Random.Range(0, updateWords.bgPath.Length);
                }
                bgIndex = index;
                if (bgImage)
                {
                    GameUpdateViewResLoader.RecyclePrefab(bgImage);
                }
                if (DebugSelector.allUseResources)
                {
                    bgImage = GameUpdateViewResLoader.GetPrefab(updateWords.bgPath[index], null) as GameObject;
                    if (bgImage == null)
                    {
                        // A failed load sets the timer to the full interval, so the next call
                        // tries again at once.
                        BgTick = updateWords.changeBGTime;
                        return;
                    }
                    // Assigning parent keeps the world position, so local position, size and scale
                    // are reset afterwards.
                    bgImage.transform.parent = bgParent.transform;
                    bgImage.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(0, 0);
                    bgImage.transform.GetComponent<RectTransform>().localPosition = new Vector2(0, 0);
                    bgImage.transform.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                }
                else
                {
                    if (!isLoadingBg)
                    {
                        GameUpdateViewResLoader.GetPrefab(updateWords.bgPath[index], BgCallBack);
                        isLoadingBg = true;
                    }
                }
   
            }
        }

        void BgCallBack(UnityEngine.Object go)
        {
            // isLoadingBg is cleared first so that a null result can be retried. The reset timer
            // makes that retry happen on the next ChangeBG call.
            isLoadingBg = false;
            bgImage = go as GameObject;
            if (bgImage == null)
            {
                BgTick = updateWords.changeBGTime;
                return;
            }
            bgImage.transform.parent = bgParent.transform;
            bgImage.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(0, 0);
            bgImage.transform.GetComponent<RectTransform>().localPosition = new Vector2(0, 0);
            bgImage.transform.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        }

        /// <summary>
        /// 更换背景文字
        /// </summary>
        /// <param name="delta"></param>
        void ChangeText(float delta)
        {
            // Advances the bottom-text timer and swaps the text when it reaches changeTextTime.
            TextTick += delta;
            if (TextTick < updateWords.changeTextTime)
                return;
            TextTick = 0;
            // Picks a random line that avoids repeating the current one; with 3 lines and
            // textIndex 1, it retries until it gets 0 or 2. A single line is shown as it is, and
            // an empty array would make the [0] read throw.
            if (updateWords.bottomText.Length > 1)
            {
                int index = UnityEngine.Random.Range(0, updateWords.bottomText.Length);
                while (index == textIndex)
                {
                    index = UnityEngine.Random.Range(0, updateWords.bottomText.Length);
                }
                bottomText.text = updateWords.bottomText[index];
                textIndex = index;
            }
            else
            {
                bottomText.text = updateWords.bottomText[0];
            }
        }
        void ChangeInstallingText(float delta)
        {
            Ins_TextTick += delta;
            if (Ins_TextTick < updateWords.changeTextTime)
                return;
            Ins_TextTick = 0;
            updateField.text = install_text[Ins_index];
            Ins_index += 1;
            if (Ins_index >= (install_text.Length))
            {
                Ins_index = 0;
            }
        }
        /// <summary>
        /// 获得下载进度
        /// </summary>
        /// <returns></returns>
        float GetProgress()
        {
            // Returns 0 when there is no AssetsUpdater. Update multiplies this ratio by 90 for
            // display.
            if (assetsGetter)
            {
                float percent = assetsGetter.downloadSize / assetsGetter.needDownloadSize;
                return percent;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Leaves the version field unchanged until both versions are known.
        /// </summary>
        void ShowVersionText()
        {
            if (assetsGetter.onlineVersion != null && assetsGetter.currentVersion != null)
            {
                versionField.text = updateWords.onlineVersion + assetsGetter.onlineVersion + "\n" + updateWords.currentVersion + assetsGetter.currentVersion;
            }
        }

        /// <summary>
        /// 0 没有网络
        /// 1 wifi
        /// 2 手机
        /// </summary>
        /// <returns></returns>
        int GetNetWorkState()
        {
            // Unity reports Wi-Fi and cable alike as ReachableViaLocalAreaNetwork, so state 1
            // covers both.
            if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
                return 1;
            else if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
                return 2;
            else if (Application.internetReachability == NetworkReachability.NotReachable)
                return 0;
            else
                return 0;
        }
        /// <summary>
        /// 配置文件字段
        /// </summary>
        private class UpDateConfig
        {
            public string checkVersion;
            public string updating;
            public string isLastest;
            public string currentVersion;
            public string onlineVersion;
            public string installing;

            public string[] bottomText;
            public string[] bgPath;
            /// <summary>
            /// Holds eight dialog texts read from msg1 to msg8. Index 0 is fetch failure, 1
            /// download confirm, 2 update failure, 3 version low, 4 not enough space during
            /// download, 5 iOS forced update, 6 CheckFreeSize, and 7 restart.
            /// </summary>
            public Msg[] msg = new Msg[8];
            /// <summary>
            /// These defaults are replaced in SetConfig by textTime and bgTime.
            /// </summary>
            public float changeTextTime = 5;
            public float changeBGTime = 10;
            public float needFreeSize;
            public float noWifiDownSize;
            public string install_text;
            public string mutliOpenClictStr = string.Empty;

            public UpDateConfig()
            {
                // The whole config is parsed once here, and Init keeps the result in the static
                // updateWords.
                string temp_str = GameUpdateViewResLoader.GetText("Config/GameUpdateWords.txt");
                JsonData config = JsonMapper.ToObject(temp_str);
                SetConfig(config);
            }

            private void SetConfig(JsonData config)
            {
                this.checkVersion = GetStr(config, "checkVersion");
                this.updating = GetStr(config, "updating");
                this.isLastest = GetStr(config, "isLastest");
                this.checkVersion = GetStr(config, "checkVersion");
                this.onlineVersion = GetStr(config, "onlineVersion");
                this.currentVersion = GetStr(config, "currentVersion");
                this.installing = GetStr(config, "Installing");
                this.install_text = GetStr(config, "install_text");
                this.mutliOpenClictStr = GetStr(config, "doubleOpenMsg");
                Msg msg;
                for (int i = 0; i < this.msg.Length; i++)
                {
                    // Keys are built as msg1 to msg8. This indexer sits outside GetStr's try, so
                    // GetStr does not catch its exceptions.
                    JsonData msgConfig = config["msg" + (i + 1) + string.Empty];
                    msg = new Msg(msgConfig);
                    this.msg[i] = msg;
                }
                JsonData bottom = config["bottomText"];
                // The arrays take their lengths from the JSON arrays. ChangeText needs bottomText
                // to be non-empty, and ChangeBG swaps only when there are two or more paths.
                bottomText = new string[bottom.Count];
                for (int i = 0; i < bottomText.Length; i++)
                {
                    bottomText[i] = bottom[i].ToString();
                }
                JsonData bg = config["bgPath"];
                bgPath = new string[bg.Count];
                for (int i = 0; i < bgPath.Length; i++)
                {
                    bgPath[i] = bg[i].ToString();
                }
                string textTimeStr = GetStr(config, "textTime");
                string bgTimeStr = GetStr(config, "bgTime");
                string freeSizeStr = GetStr(config, "needFreeSize");
                string noDwonSizeStr = GetStr(config, "noWifiDownSize");
                // float.Parse throws on the empty string that GetStr returns for a missing key, so
                // these four values must be present and numeric. It also uses the current
                // culture's decimal separator.
                this.noWifiDownSize = float.Parse(noDwonSizeStr);
                this.changeTextTime = float.Parse(textTimeStr);
                this.changeBGTime = float.Parse(bgTimeStr);
                this.needFreeSize = float.Parse(freeSizeStr);
            }

            /// <summary>
            /// Returns the value as a string. A null config, or any exception from the lookup, is
            /// logged and gives an empty string instead of an exception.
            /// </summary>
            public static string GetStr(JsonData config, string str)
            {
                if (config == null)
                {
                    Debug.LogError("GameUpdateWords ConfigFile is Error. Can't loaded! ");
                    return string.Empty;
                }
                string valStr;
                try
                {
                    valStr = config[str].ToString();
                }
                catch (Exception)
                {
                    Debug.LogError("GameUpdateWords has no " + str + " value!");
                    return string.Empty;
                }
                return valStr;

            }
            /// <summary>
            /// Holds the title, body and button texts for one dialog. Missing fields become empty
            /// strings through GetStr.
            /// </summary>
            public class Msg
            {
                public string title;
                public string conect;
                public string btn1;
                public string btn2;
                public Msg(JsonData config)
                {
                    this.title = GameUpdateView.UpDateConfig.GetStr(config, "title");
                    this.conect = GameUpdateView.UpDateConfig.GetStr(config, "conect");
                    this.btn1 = GameUpdateView.UpDateConfig.GetStr(config, "btn1");
                    this.btn2 = GameUpdateView.UpDateConfig.GetStr(config, "btn2");
                }
            }
        }



        /// <summary>
        /// Signature shared by all PopMsg button handlers.
        /// </summary>
        public delegate void BtnCallBack();

        /// <summary>
        /// 下载失败接口
        /// </summary>
        void ShowGetUpdataFail()
        {
            // One-button dialog whose button reloads the updater and closes.
            UpDateConfig.Msg msg = updateWords.msg[0];
            string title = msg.title;
            string conect = msg.conect;
            string btn1 = msg.btn1;
            msgBox.Show(title, conect, btn1);
            msgBox.SetCBtnCallBack(this.ClickReTryBtn);
        }
        /// <summary>
        /// 下载失败重新下载和获取热更文件
        /// </summary>
        void ClickReTryBtn()
        {
            // The static reference is read again from GameMain after the reload, so later reads
            // use the component present then.
            AssetsUpdater.Reload();
            assetsGetter = GameObject.Find("GameMain").GetComponent<AssetsUpdater>();
            msgBox.Close();
        }

        /// <summary>
        /// 显示需要热更的对话框
        /// </summary>
        void ShowUpdata()
        {
            UpDateConfig.Msg msg = updateWords.msg[1];
            string title = msg.title;
            string conect = msg.conect;
            string btn1 = msg.btn1;
            string btn2 = msg.btn2;
            float size = (assetsGetter.needDownloadSize / 1000);
            string needDownSize = size.ToString("0.00");
            // The $parameter1$ placeholder in the msg2 body is replaced by the size text with "M"
            // appended.
            conect = conect.Replace("$parameter1$", needDownSize + "M");
            msgBox.Show(title, conect, btn1, btn2);
            // The left button only closes the dialog, leaving the download unstarted; the right
            // button starts it.
            msgBox.SetLBtnCallBack(this.ClickCancelBtn);
            msgBox.SetRBtnCallBack(this.ClickUpdataBtn);
        }
        /// <summary>
        /// 显示需要热更的对话框取消按钮回调
        /// </summary>
        void ClickCancelBtn()
        {
            msgBox.Close();
        }
        /// <summary>
        /// 显示需要更新的对话框更新按钮回调
        /// </summary>
        void ClickUpdataBtn()
        {
            assetsGetter.startLoad();
            msgBox.Close();
        }

        /// <summary>
        /// 下载热更时的回调失败接口
        /// </summary>
        void ShowUpdataFail()
        {
            UpDateConfig.Msg msg = updateWords.msg[2];
            string title = msg.title;
            string conect = msg.conect;
            string btn1 = msg.btn1;
            msgBox.Show(title, conect, btn1);
            msgBox.SetCBtnCallBack(this.ClickReTryBtn);
        }

        void ShowVersonLow()
        {
            UpDateConfig.Msg msg = updateWords.msg[3];
            string title = msg.title;
            string conect = msg.conect;
            string btn1 = msg.btn1;
            msgBox.Show(title, conect, btn1);
            msgBox.SetCBtnCallBack(delegate ()
            {
                msgBox.Close();
            });
        }

        /// <summary>
        /// Reached from Update when the needed size exceeds the free space. Retry reloads the
        /// updater.
        /// </summary>
        void ShowFreeSize()
        {
            UpDateConfig.Msg msg = updateWords.msg[4];
            string title = msg.title;
            string conect = msg.conect;
            string btn1 = msg.btn1;
            msgBox.Show(title, conect, btn1);
            msgBox.SetCBtnCallBack(this.ClickReTryBtn);
        }

        void ShowNeedFreeSize()
        {
            UpDateConfig.Msg msg = updateWords.msg[6];
            string title = msg.title;
            string conect = msg.conect;
            string btn1 = msg.btn1;
            msgBox.Show(title, conect, btn1);
            msgBox.SetCBtnCallBack(this.ShowFreeSizeEnd);
        }

        /// <summary>
        /// Destroys the view only when a NeedDestory was deferred. Otherwise, pressing the button
        /// neither closes the box nor changes the state.
        /// </summary>
        public void ShowFreeSizeEnd()
        {
            if (isShowEndDesotroy)
            {
                _Destroy();
            }
        }

        void ShowNeedIOSMandatoryUpdate()
        {
            UpDateConfig.Msg msg = updateWords.msg[5];
            string title = msg.title;
            string conect = msg.conect;
            string btn1 = msg.btn1;
            string btn2 = msg.btn2;
            msgBox.Show(title, conect, btn1, btn2);
            msgBox.SetLBtnCallBack(this.ClickLLIOSUpdate);
            msgBox.SetRBtnCallBack(this.ClickRRIOSUpdate);
        }
		void ShowNeedRestartToLoadDll()
		{
			UpDateConfig.Msg msg = updateWords.msg[7];
			string title = msg.title;
			string conect = msg.conect;
			string btn1 = msg.btn1;
			msgBox.Show(title, conect, btn1);
			msgBox.SetCBtnCallBack(this.RestartGame);
		}
        void ClickLLIOSUpdate()
        {
            // Opens the App Store URL last stored by IOSMandatoryUpdate; the dialog stays open.
            IOSMandatoryUpdate.OpenAppStoreUrl();
        }

        void ClickRRIOSUpdate()
        {
            Application.Quit();
        }

        void RestartGame()
        {
            PlatformAdapter.RestartGame();
        }
    }
}
