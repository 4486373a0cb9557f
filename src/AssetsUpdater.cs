/*
 * Checks for incremental asset updates, downloads and verifies them, and installs them into the
 * exported assets folder, reporting each outcome as an integer state code. Init or Reload attaches
 * the component to the "GameMain" object and runs StartInit and then loadVer. loadVer starts a
 * chain of native HttpDownload requests whose completion callbacks are named by string:
 * downloadVerMD5Handler, then downloadVerHandler, then downloadPgcfgHandler. Once
 * GetVersionSuccess is reported, startLoad runs loadVersions on a worker thread, which downloads
 * each package in turn and falls back from cdn1 to cdn2 to the source server, and install finishes
 * the update. The static handler, thread, reload flag and published version map are shared across
 * the component instances that Reload replaces.
 */
using System;
using System.Text;
using System.Security;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using com.weltevel.utils;
using TalnoRa;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using LitJson;
using System.Threading;
using System.Net.Security;

public class AssetsUpdater :MonoBehaviour
{
	/// <summary>
	/// Keys read from the version JSON maps, for example the version number, the source URL, the
	/// CDN roots and the announcement URL.
	/// </summary>
	[NoToLua]
	public const string VersionNumStr = "versionNum";
	[NoToLua]
	public const string VersionSourceStr = "versionSource";
	[NoToLua]
	public const string Cdn1Str = "cdn1";
	[NoToLua]
	public const string Cdn2Str = "cdn2";
	[NoToLua]
	public const string ServerListUrlStr = "serverListUrl";
	[NoToLua]
	public const string AnnouncementUrlStr = "announcementUrl";
	/// <summary>
	/// State codes passed to the registered StateChangeHandler; NativeToNewURL is handled
	/// internally by reloading before the handler sees it.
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
	public const int FreesizeLacked = 6;
	[NoToLua]
	public const int NeedRestartToLoadDll = 7;
	[NoToLua]
	public const int NativeToNewURL = 1000;

    /// <summary>
    /// When true, testDllUpdated copies the exported assembly and asks for a restart whenever that
    /// file exists, without the temp.dll checks.
    /// </summary>
    public static bool UseCSharpDLLTestMode = false;

	/// <summary>
	/// In the shown code this is only ever set, to "DownloadingVersion", by loadVer.
	/// </summary>
	private string _updatingState;

	[NoToLua]
	public string updatingState {
		get { return _updatingState; }

	}

	/// <summary>
	/// Static so that the handler registered by Init still receives states after Reload has
	/// replaced the component.
	/// </summary>
	private static StateChangeHandler _stateChangehandler;

    /// <summary>
    /// Holds the selected package keys, either a single version string or a "from-to" range key,
    /// filled by getVersionsArray.
    /// </summary>
    private ArrayList _versionsUpdateList;
	/// <summary>
	/// Parsed versionPgcfg: each package key maps to its fields, of which "size" (bytes) and "md5"
	/// are read here.
	/// </summary>
	private Dictionary<string, Dictionary<string, string>> _versionConfigMap;

	private string[] _versionsArray;

	/// <summary>
	/// Packed numeric forms from AssetsVersion.getNum, compared numerically to decide whether an
	/// update exists.
	/// </summary>
	private uint _currentVerNum;
	private uint _onLineNum;

	private Dictionary<string, string> _currentVerMap;
	private Dictionary<string, string> _onlineVerMap;

	/// <summary>
	/// Published map: online map after GetVersionSuccess, local map after NoUpdate or a failure,
	/// and null while Reload is running.
	/// </summary>
	private static Dictionary<string, string> _versionMap;

	public static Dictionary<string, string> versionMap {
		get { return _versionMap; }

	}

	/// <summary>
	/// MD5 of the whole version file; equal local and online values mean no update is fetched.
	/// </summary>
	private string _currentVerMD5;
	private string _onLineVerMD5;

	/// <summary>
	/// Failed attempts allowed on each CDN before switching to the next source.
	/// </summary>
	private int _maxRetryTimes = 5;

	/// <summary>
	/// Byte counts; the public properties below divide them by 1024 to give KB.
	/// </summary>
	private long _needDownloadSize = 0;
	private long _downloadSize = 0;

	/// <summary>
	/// Summed "size" of the packages already completed, so progress = this total + bytes of the
	/// package in flight.
	/// </summary>
	private long _completedVersionsTotalSize = 0;

	private string _currentDownLoadVersion;

	/// <summary>
	/// Free bytes on the data partition, or long.MaxValue when the query fails, which keeps the
	/// free-space check from ever flagging a shortage.
	/// </summary>
	private long _deviceFreeSize;

	/// <summary>
	/// Read from "needFreeSize"; compared as value*1024 against deviceFreeSize in KB, so it acts as
	/// megabytes (200 gives 204800 KB).
	/// </summary>
	private int _DeviceFreeSizeNeed;

	/// <summary>
	/// Set on GetVersionSuccess and cleared by startLoad, so only one download run starts per
	/// version check.
	/// </summary>
	private bool canLoad;

	/// <summary>
	/// Set when the online versionSource differs from the local one; install then reports
	/// NativeToNewURL, which triggers a full Reload.
	/// </summary>
	private bool _currentVerUrlNativeToOther;

    [NoToLua]
    public float needDownloadSize {
		// For example, 2,048,000 bytes reads as 2000 KB.
		get { return _needDownloadSize / 1024f;}

	}

    [NoToLua]
    public float downloadSize {
		get { return _downloadSize / 1024f; }

	}

    [NoToLua]
    public string currentVersion {
		get {return AssetsVersion.create (_currentVerNum).ToString ();}
	}

    [NoToLua]
    public string onlineVersion {
		get {return AssetsVersion.create (_onLineNum).ToString ();}
	}

    [NoToLua]
    public string currentDownLoadVersion {
		get { return _currentDownLoadVersion; }

	
	}

    [NoToLua]
    public float deviceFreeSize {
		get {return _deviceFreeSize/1024f; }
	}

	/// <summary>
	/// Free space = available blocks × block size on the Android data directory, e.g. 1,000,000
	/// blocks × 4096 = 4,096,000,000 bytes; the Java calls throw where the Android classes are
	/// unavailable.
	/// </summary>
	long GetAndroidFreeSize()
    {
        AndroidJavaClass jc = new AndroidJavaClass("android.os.Environment");

        AndroidJavaObject jo = jc.CallStatic<AndroidJavaObject>("getDataDirectory");

        string path = jo.Call<string>("getAbsolutePath");

        AndroidJavaObject statfs = new AndroidJavaObject("android.os.StatFs", path);

        long blockCount = statfs.Call<long>("getAvailableBlocksLong");

        long blockSize = statfs.Call<long>("getBlockSizeLong");

        long freeSize = blockCount * blockSize;
        return freeSize;
    }

    /// <summary>
    /// Overwritten from "noWifiDownSize" on GetVersionSuccess; compared as value*1024 KB, so the
    /// default 10 allows 10240 KB to start without LAN.
    /// </summary>
    public static int AutoStartLoadSize = 10;

    /// <summary>
    /// Must run before loadVer so that the free-space values used by call_stateChangeHandler are
    /// set; a failure in getDeviceFreesizeNeed propagates to the caller.
    /// </summary>
    public void StartInit()
    {
        try
        {
            _deviceFreeSize = GetAndroidFreeSize();
        }
        catch (Exception e)
        {
            WeltevelLogger.info(e);
            WeltevelLogger.info("freesizeFAIL!!:" + _deviceFreeSize);
            _deviceFreeSize = long.MaxValue;
        }
        WeltevelLogger.info("freesize:" + _deviceFreeSize);
        _DeviceFreeSizeNeed = getDeviceFreesizeNeed();
    }

    /// <summary>
    /// Prefers the exported GameUpdateWords config over the bundled resource, so an installed
    /// update can change the threshold; parse errors are logged and rethrown.
    /// </summary>
    private int getDeviceFreesizeNeed() {
		try {
			JsonData DataArr = null;
			string tempDataStr = string.Empty;
			if (File.Exists (PathTools.ExportResourceAssetPath + "Config/GameUpdateWords.txt")) {
				tempDataStr = File.ReadAllText (PathTools.ExportResourceAssetPath + "Config/GameUpdateWords.txt");
			} else {
				tempDataStr = (Resources.Load ("Config/GameUpdateWords") as TextAsset).text;
			}
			DataArr = JsonMapper.ToObject (tempDataStr);
			return int.Parse (DataArr ["needFreeSize"].ToString ());
		} catch (Exception e) {
			WeltevelLogger.info (e);
			throw;
		}
	}

    [NoToLua]
    public void startLoad () {
		if (canLoad) {
            thread = Loom.StartSingleThread(loadVersions);
        }
		canLoad = false;
	}

	/// <summary>
	/// All handling is passed to Loom.DispatchToMainThread, so the state is applied there even when
	/// the caller is the download thread.
	/// </summary>
	private void call_stateChangeHandler(int state)
	{
        Loom.DispatchToMainThread(() =>
        {
            if (state == GetVersionSuccess)
            {
                canLoad = true;
            }
            // Becomes false when NoUpdate or UpdateSuccess finds less free space than needed,
            // causing an extra FreesizeLacked report after the main state.
            bool needRequireFreeSize = true;
		    switch(state){
			// isReloading is cleared first because Reload returns at once while it is set.
			case NativeToNewURL:
				WeltevelLogger.info("NativeToNewURL");
				isReloading  = false;
				Reload();
				break;
			case UpdateSuccess:
				// Example: need 200 MB is 204800 KB; with 150000 KB free, FreesizeLacked follows
				// UpdateSuccess.
				if(deviceFreeSize < _DeviceFreeSizeNeed*1024 && _deviceFreeSize != -1){
					needRequireFreeSize = false;}
				AssetsUpdater.isReloading  = false;
				break;
			case GetVersionSuccess:
				// The online map is published before any download, so announcement lookups already
				// use the new URLs.
				AssetsUpdater._versionMap = _onlineVerMap;
				JsonData DataArr = null;
				string tempDataStr = string.Empty;
				if (File.Exists (PathTools.ExportResourceAssetPath + "Config/GameUpdateWords.txt")) {
					tempDataStr = File.ReadAllText (PathTools.ExportResourceAssetPath + "Config/GameUpdateWords.txt");
				} else {
					tempDataStr = (Resources.Load ("Config/GameUpdateWords") as TextAsset).text;
				}
				DataArr = JsonMapper.ToObject (tempDataStr);
				AssetsUpdater.AutoStartLoadSize = int.Parse (DataArr ["noWifiDownSize"].ToString ());
				// Starts automatically on a LAN connection, or when the update is small: with
				// noWifiDownSize 10, an 8000 KB update starts and a 12000 KB one waits for an
				// explicit startLoad.
				if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || needDownloadSize <= (AutoStartLoadSize * 1024)) {
					startLoad ();
				}
				break;
			case GetUpdateFail:
				AssetsUpdater._versionMap = _currentVerMap;
				isReloading  = false;
				break;
			case UpdateFail:
				AssetsUpdater._versionMap = _currentVerMap;
				isReloading  = false;
				break;
			case NoUpdate:
				if(deviceFreeSize < _DeviceFreeSizeNeed*1024 && _deviceFreeSize != -1){
					needRequireFreeSize = false;}
				AssetsUpdater._versionMap = _currentVerMap;
				isReloading  = false;
				break;
			}

			if(AssetsUpdater._stateChangehandler!=null)
				AssetsUpdater._stateChangehandler.Invoke(state);	
			if(!needRequireFreeSize)
				AssetsUpdater._stateChangehandler.Invoke(FreesizeLacked);
			// On failure the worker thread is aborted and cleared so that a later run starts a
			// fresh one.
			if(state == UpdateFail || state == GetUpdateFail){
				if(thread != null){
                    thread.Abort();
					thread = null;
				}
			}
		}, false, true);

    }

    /// <summary>
    /// Shared worker thread: runs loadVersions and, after each package, the completion handler; it
    /// is replaced each time a package finishes.
    /// </summary>
    private static Thread thread;

    /// <summary>
    /// Guards Reload against re-entry; cleared by the final outcomes NoUpdate, UpdateSuccess,
    /// GetUpdateFail, UpdateFail and NativeToNewURL.
    /// </summary>
    private static bool isReloading = false;

	[NoToLua]
	public static void Reload(){
			
		if(AssetsUpdater.isReloading)
			return;
		AssetsUpdater.isReloading  = true;
		WeltevelLogger.warning("Reload.........................................................");
		AssetsUpdater._versionMap = null;
		if(thread != null)
		{
			thread.Abort();
		}
		if(GameObject.Find("GameMain").GetComponent<AssetsUpdater>() != null)
		{
			GameObject.DestroyImmediate(GameObject.Find("GameMain").GetComponent<AssetsUpdater>(), true);
		}
		GameObject measyus = GameObject.Find ("GameMain");

		AssetsUpdater instance = measyus.AddComponent<AssetsUpdater> ();
		instance.StartInit ();
		instance.loadVer();
    }

    /// <summary>
    /// Reuses an existing component and only calls StartInit when one has to be created, then
    /// always starts a new version check.
    /// </summary>
    public static void Init(StateChangeHandler stateChangeHandler) {
        AssetsUpdater._stateChangehandler = stateChangeHandler;
        GameObject measyus = GameObject.Find("GameMain");
        AssetsUpdater instance = measyus.GetComponent<AssetsUpdater>();
        if (instance == null)
        {
            instance = measyus.AddComponent<AssetsUpdater>();
            instance.StartInit();
        }
        instance.loadVer();
    }

    /// <summary>
    /// Returns false on a name mismatch or a missing certificate. For other errors, each chain
    /// status other than RevocationStatusUnknown triggers a rebuild with online revocation checking
    /// of the whole chain, and any failed rebuild gives false. Errors whose statuses are all
    /// RevocationStatusUnknown are accepted.
    /// </summary>
    public bool MyRemoteCertificateValidationCallback(System.Object sender,X509Certificate certificate,X509Chain chain,SslPolicyErrors sslPolicyErrors) {
		bool isOk = true;
		if ((sslPolicyErrors & (SslPolicyErrors.RemoteCertificateNameMismatch | SslPolicyErrors.RemoteCertificateNotAvailable)) != SslPolicyErrors.None) {
			return false;
		}
		if (sslPolicyErrors != SslPolicyErrors.None) {
			for (int i=0; i<chain.ChainStatus.Length; i++) {
				if (chain.ChainStatus [i].Status != X509ChainStatusFlags.RevocationStatusUnknown) {
					chain.ChainPolicy.RevocationFlag = X509RevocationFlag.EntireChain;
					chain.ChainPolicy.RevocationMode = X509RevocationMode.Online;
					chain.ChainPolicy.UrlRetrievalTimeout = new TimeSpan(0, 0, 30);
					chain.ChainPolicy.VerificationFlags = X509VerificationFlags.NoFlag;
					bool chainIsValid = chain.Build((X509Certificate2)certificate);
					if (!chainIsValid) {
						isOk = false;
					}
				}
			}
		}
		return isOk;
	}

	[NoToLua]
	public void loadVer (){

		try {
			// Installed process-wide through ServicePointManager, so it applies to every
			// HttpWebRequest in the app, not just this updater.
			System.Net.ServicePointManager.ServerCertificateValidationCallback =  new System.Net.Security.RemoteCertificateValidationCallback(MyRemoteCertificateValidationCallback);
		} catch (Exception e) {
			WeltevelLogger.error (e);

		}

		bool copyToExprotPath = false;
		_updatingState = "DownloadingVersion";
		
		//从根目录加载本地版本信息
		System.IO.FileInfo fileInfo = new System.IO.FileInfo(PathTools.ExportAssetsRoot+"/version");
		
		// An exported version file means an earlier update was installed; its MD5 is computed from
		// the file itself, while the bundled case uses a precomputed MD5 resource.
		if (fileInfo.Exists) {
			_currentVerMap = JsonMapper.ToObject<Dictionary<string, string>>(Encoding.UTF8.GetString(File.ReadAllBytes(fileInfo.FullName)));
			_currentVerMD5 = MD5Creater.Md5Hash(File.OpenRead(fileInfo.FullName));
		} else {
			// 检查版本完整性, 不完整则删除
			if (Directory.Exists(PathTools.ExportAssetsRoot) && !Directory.Exists(PathTools.ExportAssetsTemp) && !File.Exists(PathTools.ExportAssetsRoot + "/firstInstall.txt")) {
				Directory.Delete(PathTools.ExportAssetsRoot, true);
			}
			_currentVerMap = JsonMapper.ToObject<Dictionary<string, string>>((Resources.Load("Config/version") as TextAsset).text);
			_currentVerMD5 = (Resources.Load("Config/versionMD5") as TextAsset).text;
			copyToExprotPath = true;
		}

		PlatformManager.SetFileNotBackUp(PathTools.ExportAssetsRoot);

		// The bundled version number is the baseline: if the exported version is not newer (for
		// example after a new app package), exported assets and copied assemblies are deleted and
		// bundled maps are used again.
		string currentNum = JsonMapper.ToObject<Dictionary<string, string>>((Resources.Load("Config/version") as TextAsset).text) [AssetsUpdater.VersionNumStr];

		if (AssetsVersion.create (_currentVerMap [AssetsUpdater.VersionNumStr]).getNum () <= AssetsVersion.create (currentNum).getNum ()) {
			try{
			    string backupDllFile1 = "/data/data/" + Application.bundleIdentifier + "/files/temp.dll";
                string installedayssemblyFile1 = "/data/data/" + Application.bundleIdentifier + "/files/Assembly-CSharp.dll";

                if (File.Exists(backupDllFile1))
                    File.Delete(backupDllFile1);
                if (File.Exists(installedayssemblyFile1))
                    File.Delete(installedayssemblyFile1);

                if (Directory.Exists(PathTools.ExportAssetsRoot) && !File.Exists(PathTools.ExportAssetsRoot + "/firstInstall.txt"))
                {

                    Directory.Delete(PathTools.ExportAssetsRoot, true);
                }
				// The firstInstall marker records that the bundled version is current and is
				// removed again by install after an update.
				if(copyToExprotPath && !File.Exists(PathTools.ExportAssetsRoot+"/firstInstall.txt")){
					Directory.CreateDirectory(PathTools.ExportAssetsRoot);
					FileStream fs = File.Create(PathTools.ExportAssetsRoot+"/firstInstall.txt");
					fs.Close();
					GATACustomUtils.SendInitSuccessToGATA(currentNum);
				}
				_currentVerMap = JsonMapper.ToObject<Dictionary<string, string>>((Resources.Load("Config/version") as TextAsset).text);
				_currentVerMD5 = (Resources.Load("Config/versionMD5") as TextAsset).text;
			}catch(Exception e){
				WeltevelLogger.info(e);
			}
		}
			

		// By this point _currentVerMap is either the exported map or the bundled map, so the
		// number comes from whichever version the app is running.
		_currentVerNum = AssetsVersion.create (_currentVerMap [AssetsUpdater.VersionNumStr]).getNum ();
		WeltevelLogger.info ("currentVerMD5: " + _currentVerMD5);
		WeltevelLogger.info ("current version:" + AssetsVersion.create(_currentVerNum));
		
		//从服务器增量加载pgcfg和内容并合并到本地
		
		string tempVersionMD5Path = PathTools.ExportAssetsTemp + "/versionMD5";
        // The MD5 is fetched from versionSource + "MD5"; the native side is given the object
        // "GameMain" and the completion method name, which receives "true" on success.
        Loom.DispatchToMainThread(() =>
            {
                AndroidUtil.Current().Call("HttpDownload", "GameMain", "OnAnnouncementGetterDownloadProcess",
                    "downloadVerMD5Handler", tempVersionMD5Path, _currentVerMap[VersionSourceStr] + "MD5");
            }, false, true);
		PlatformManager.SetFileNotBackUp(PathTools.ExportAssetsRoot);
	}

	/**
	 * 获取线上版本MD5事件
	 */
	public void downloadVerMD5Handler(string successStr) {
		// A failed MD5 download is treated like "no update" rather than as a failure state.
		bool success = successStr != null && successStr.Equals("true");
		if (success) {
			_onLineVerMD5 = Encoding.UTF8.GetString(File.ReadAllBytes(PathTools.ExportAssetsTemp+"/versionMD5"));
			WeltevelLogger.info ("onLineVerMD5:  "+_onLineVerMD5);
			if(_onLineVerMD5 == _currentVerMD5 ) {
				WeltevelLogger.info("No new update !!!");
				// testDllUpdated(true) runs first and, when it copies an assembly,
				// NeedRestartToLoadDll is reported instead of NoUpdate.
				if(!testDllUpdated(true))
                        call_stateChangeHandler(NoUpdate);
			}else {
				//下载线上版本文件到缓存目录
				string tempVersionPath = PathTools.ExportAssetsTemp + "/version";
                Loom.DispatchToMainThread(() =>
                {
				    AndroidUtil.Current().Call("HttpDownload", "GameMain", "OnAnnouncementGetterDownloadProcess",
					    "downloadVerHandler", tempVersionPath, _currentVerMap [VersionSourceStr]);
                }, false, true);
			}
			
		} else {
			WeltevelLogger.info("No new update !!!");
            if (!testDllUpdated(true))
                call_stateChangeHandler(NoUpdate);
		}
	}
	
	
	
	/**
	 * 下载线上版本文件完成后，解析线上版本文件,获取下载内容
	 */
	public void downloadVerHandler(string successStr)
	{
		bool success = successStr != null && successStr.Equals("true");
		if (success) {
			//解析线上版本文件
			_onlineVerMap = JsonMapper.ToObject<Dictionary<string, string>> (Encoding.UTF8.GetString (File.ReadAllBytes (PathTools.ExportAssetsTemp + "/version")));
			WeltevelLogger.error (_currentVerMap [VersionSourceStr]);
			WeltevelLogger.error (_onlineVerMap [VersionSourceStr]);
			if (_currentVerMap [VersionSourceStr] != _onlineVerMap [VersionSourceStr]) {
				_currentVerUrlNativeToOther = true;
			}
			
			_onLineNum = AssetsVersion.create (_onlineVerMap [AssetsUpdater.VersionNumStr]).getNum ();
            WeltevelLogger.info ("online version:" + AssetsVersion.create(_onLineNum));
			
			// Only a strictly higher online number proceeds; an equal or lower number with a
			// different MD5 is still reported as NoUpdate.
			if (_onLineNum > _currentVerNum) {
				//获取差异文件
				string savePath;
				string url;
				// When the source URL changed, the package list is fetched from the current
				// source; otherwise it is fetched from the online source.
				if (_currentVerUrlNativeToOther) {
					savePath = PathTools.ExportAssetsTemp + "/versionPgcfg";
					url = _currentVerMap [VersionSourceStr] + "Pgcfg";
				} else {
					savePath = PathTools.ExportAssetsTemp + "/versionPgcfg";
					url = _onlineVerMap [VersionSourceStr] + "Pgcfg";
				}
                Loom.DispatchToMainThread(() =>
                {
				    AndroidUtil.Current().Call("HttpDownload", "GameMain", "OnAnnouncementGetterDownloadProcess",
					    "downloadPgcfgHandler", savePath, url);
                }, false, true);

			} else {
				WeltevelLogger.warning ("OnLineNum <= CurrentVerNum!!!");
				if(!testDllUpdated(true))
                    call_stateChangeHandler (NoUpdate);
			}
		} else {
		WeltevelLogger.warning("version is not found!!!");
		if(!testDllUpdated(true))
            call_stateChangeHandler(NoUpdate);
		}
	}
	
	/**
	 * 下载pgcfg文件完成后，解析pgcfg文件,获取下载内容
	 */
	public void downloadPgcfgHandler(string successStr)
	{
		
		if (successStr != null && successStr.Equals("true")) {
			_versionConfigMap = JsonMapper.ToObject<Dictionary<string, Dictionary<string, string>>> (Encoding.UTF8.GetString (File.ReadAllBytes (PathTools.ExportAssetsTemp + "/versionPgcfg")));
			WeltevelLogger.info ("versionPgcfg is loaded !");
			// The numbers are cast to int for the loop in getVersionsArray.
			_versionsArray = getVersionsArray ((int)_currentVerNum, (int)_onLineNum);
            call_stateChangeHandler(GetVersionSuccess);
        } else {
			WeltevelLogger.warning ("versionPgcfg is not found!!!");
            call_stateChangeHandler(GetUpdateFail);
        }
	}
	
	/**
	 * 根据服务器pgcfg的待下载版本列表，给出本地文件需要更新的版本号列表比如 0.1.1.11 - 0.1.6.2 
	 * 把 0.1.1.11 - 0.1.6.2的所有待升级版本，返回为数组形式
	 */
	private string[]  getVersionsArray (int fromVersion, int toVersion)
	{
		_needDownloadSize = 0;
		_versionsUpdateList = new ArrayList ();
		Dictionary<string, ArrayList> numberMap=new Dictionary<string, ArrayList>();
		foreach(KeyValuePair<string, Dictionary<string, string>> item in _versionConfigMap){
			if(item.Key.Contains("-")){
				string pServer=item.Key.Split(new string[]{"-"}, StringSplitOptions.None)[0];

				if(!numberMap.ContainsKey(pServer))
					numberMap[pServer]=new ArrayList();

				numberMap[pServer].Add(item.Key);
			}
		}

		
		for (int i = fromVersion + 1; i <= toVersion; i++) {
			string pNumStr=AssetsVersion.create((uint)i).ToString();
			if (_versionConfigMap.ContainsKey (pNumStr)) {
				WeltevelLogger.info (pNumStr + " " + _versionConfigMap.ContainsKey (pNumStr));
			}
			if(numberMap.ContainsKey(pNumStr)){	
				ArrayList numberList=numberMap[pNumStr];				
				uint maxNum=0;
				for(int j=0;j<numberList.Count;j++){
					uint nextPackageNum=AssetsVersion.create((numberList[j] as string).Split(new string[]{"-"}, StringSplitOptions.None)[1]).getNum();
						
					if(nextPackageNum>maxNum)
						maxNum=nextPackageNum;
				}

				if(maxNum!=0){
                    string svStr = pNumStr + "-" + AssetsVersion.create(maxNum).ToString();
                    _versionsUpdateList.Add (svStr);
                    _needDownloadSize += long.Parse (_versionConfigMap [svStr] ["size"]);
					// Setting i to the range end and letting the loop increment means the next
					// version examined is the one after the range.
					i=(int)maxNum;
				}

			} else if(_versionConfigMap.ContainsKey(pNumStr)){
                _versionsUpdateList.Add (pNumStr);
                _needDownloadSize += long.Parse (_versionConfigMap [pNumStr] ["size"]);
			}
			

		}

        WeltevelLogger.info ("_versionsUpdateList.Count = " + _versionsUpdateList.Count +
            " size = " + _needDownloadSize + " bits");
		return (_versionsUpdateList.ToArray(typeof(string)) as string[]);
	}
	
	
	/**
	 * 循环下载差异内容
	 */
	private int _cdn1Index = 0;
	private int _cdn2Index = 0;
	
	private string _currentVersionsRoot;
	
	//当前cdn计数
	private int _currentVersionRootIndex;
	
	private int _loadVersionsIndex;
	
	/// <summary>
	/// Each run starts on cdn1 with fresh retry counters from the first package; it runs on the
	/// worker thread started by startLoad.
	/// </summary>
	private void loadVersions ()
	{
		_cdn1Index=0;
		_cdn2Index=0;
		_currentVersionsRoot=_onlineVerMap[Cdn1Str];
		_currentVersionRootIndex=1;
		
		_loadVersionsIndex=0;
        downloadVersion (_loadVersionsIndex);
	}

	private void downLoadProgressHandler(long byteLen) {
		_downloadSize += byteLen;
	}

	/// <summary>
	/// The package is fetched from the current root + key + "/pg" and saved under the temp folder
	/// at key/pg; the root keeps any fallback chosen earlier.
	/// </summary>
	private void downloadVersion (int index, bool sendFirstProgress = true)
	{
		_loadVersionsIndex = index;
		_currentDownLoadVersion = _versionsArray[index]; 
		WeltevelLogger.info("Down load version " + _versionsArray[index] + "..." + _versionConfigMap[_versionsArray[index]]["size"] + " "+ _currentVersionsRoot + _versionsArray[_loadVersionsIndex] + "/pg index="+index);
		// The path is built before the dispatch, but the URL reads _loadVersionsIndex when the
		// dispatched code runs.
		var fileName = PathTools.ExportAssetsTemp + "/" + _versionsArray [_loadVersionsIndex] + "/pg";
        Loom.DispatchToMainThread(() =>
        {
            AndroidUtil.Current().Call("HttpDownload", "GameMain", "androidDownLoadProgressHandler",
                "androidDownloadVersionCompleteHandler", fileName, _currentVersionsRoot + _versionsArray [_loadVersionsIndex] + "/pg");
        }, false, true);
	}
	
	
	/**
	 * 下载差异内容完成回调
	 */
	[NoToLua]
	private void  downloadVersionCompleteHandler (bool success)
	{
			if (success) {
				// The index is advanced first, so the finished package is at index - 1 below.
				_loadVersionsIndex++;
				//比较每个版本包的MD5，如果不同，则下载失败
				var savePath = PathTools.ExportAssetsTemp + "/" + _versionsArray [_loadVersionsIndex - 1] + "/pg";
				string pgMD5=MD5Creater.Md5Hash(System.IO.File.OpenRead(savePath));
				WeltevelLogger.info("file md5:" + pgMD5);
				WeltevelLogger.info("config md5:" + _versionConfigMap [_versionsArray [_loadVersionsIndex - 1]] ["md5"]);
				
				if (_versionConfigMap [_versionsArray [_loadVersionsIndex - 1]] ["md5"] != pgMD5) {
					//MD5对比不同则更新失败，发送下载失败信息
					WeltevelLogger.warning ("pakage md5 error " + _versionsArray [_loadVersionsIndex - 1]);
					call_stateChangeHandler(UpdateFail);
                    return;
				}
				
				
				if (_loadVersionsIndex == _versionsArray.Length) {
					//版本内容全部更新完毕
					WeltevelLogger.info ("pakages are downloaded!!! loadVersionsIndex = " + (_loadVersionsIndex - 1));
					pgMD5 = null;
					GC.Collect();
					install ();
				} else {
					//重置错误计数
					_cdn1Index = 0;
					_cdn2Index = 0;
					downloadVersion (_loadVersionsIndex,true);
				}
			} else {
				// Index 0 is the source server, where a single failure ends the update; for index
				// 1 and 2 the failures of the current CDN are counted.
				switch (_currentVersionRootIndex) {
				case 0:
					WeltevelLogger.warning ("failed to get assets from source server !!!");
					call_stateChangeHandler(UpdateFail);
					return;
				case 1:
					_cdn1Index++;
					WeltevelLogger.warning("from cdn1 times:" + _cdn1Index);
					break;
				case 2:
					_cdn2Index++;
					WeltevelLogger.warning("from cdn2 times:" + _cdn2Index);
					break;
				}
				// Example: five failures on cdn1 switch to cdn2, so the sixth attempt uses cdn2;
				// five more switch to the source server.
				if (_cdn1Index == _maxRetryTimes) {
					WeltevelLogger.warning ("file from cdn1 is not found!!!");
					//从cdn2获取
					_currentVersionRootIndex = 2;
					_currentVersionsRoot = _onlineVerMap [Cdn2Str];
				}
				
				//如果cdn2也失败，则强制从原始服务器获取
				if (_cdn2Index == _maxRetryTimes) {
					WeltevelLogger.warning ("file from cdn2 is not found!!!");
					//从源服务器重新获取
					_currentVersionRootIndex = 0;
					//去掉最后的version文件名，只要URL
					string sourceURL = _onlineVerMap [VersionSourceStr];
					_currentVersionsRoot = sourceURL.Substring (0, sourceURL.Length - 7);
				}

				downloadVersion (_loadVersionsIndex, false);
			}
	}
	
	/// <summary>
	/// The archive is extracted into the export root, and its pgcfg, read from the extracted files,
	/// lists paths under "delete" that are removed relative to the export root.
	/// </summary>
	private void unzip (string filePath, string directory)
	{
		ZipHelper.UnZip(filePath, directory, true);
		
		System.IO.FileInfo fileInfo = new System.IO.FileInfo (filePath);
		System.IO.FileInfo pgcfgInfo = new System.IO.FileInfo (directory + "pgcfg");
		
		string pgcfgText = Encoding.UTF8.GetString(File.ReadAllBytes(pgcfgInfo.FullName));
		
		//删除此次更新不需要的文件
		WeltevelLogger.info ("delete the file in deleted list...");
		Dictionary<string, string[]> pgcfg = JsonMapper.ToObject<Dictionary<string, string[]>>(pgcfgText);
		string[] deleteList = pgcfg ["delete"]; 
		if (deleteList != null && deleteList.Length > 0) {
			for (int i = 0; i < deleteList.Length; i++) {
				string deletePath = PathTools.ExportAssetsRoot + "/" + deleteList [i];
				// Delete entries resolving outside the export root (for example through "..") are
				// skipped.
				if (!isInsideFolder (PathTools.ExportAssetsRoot, deletePath)) {
					WeltevelLogger.warning ("skip delete outside assets root: " + deleteList [i]);
					continue;
				}
				if (File.Exists (deletePath)) {
					File.Delete (deletePath);
				}
			}
		}
		
	}

	/// <summary>
	/// The root gets exactly one trailing separator so that a sibling such as "root2/file" does not
	/// match "root"; the comparison is ordinal and so case-sensitive.
	/// </summary>
	private static bool isInsideFolder (string root, string path)
	{
		string fullRoot = Path.GetFullPath (root).TrimEnd (Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
		string fullPath = Path.GetFullPath (path);
		return fullPath.StartsWith (fullRoot, StringComparison.Ordinal);
	}
	
	
	/// <summary>
	/// Unpacks packages in list order so later ones overwrite earlier ones, then copies the online
	/// version file, deletes the temp folder and the firstInstall marker, and reports the result;
	/// any exception reports UpdateFail.
	/// </summary>
	private void install ()
	{
        call_stateChangeHandler(Installing);
        try {
			int verLen = _versionsArray.Length;
			
			if(!Directory.Exists(PathTools.ExportAssetsRoot)){
				Directory.CreateDirectory(PathTools.ExportAssetsRoot);
			}
			for(int i=0; i<verLen; i++){
				// A pgUnzipYes marker per package lets a repeated install skip packages already
				// unpacked.
				if(!File.Exists(PathTools.ExportAssetsTemp + "/" + _versionsArray [i]+ "/pgUnzipYes")){
					unzip (PathTools.ExportAssetsTemp + "/" + _versionsArray [i] + "/pg", PathTools.ExportAssetsRoot+"/");
					WeltevelLogger.info("install " + _versionsArray [i]);
					FileStream fs = System.IO.File.Create(PathTools.ExportAssetsTemp + "/" + _versionsArray [i]+ "/pgUnzipYes");
					fs.Close();
				}else{
					WeltevelLogger.info("has install last time " + _versionsArray [i]);
				}
			}
			
			// The version file is copied only after every package is unpacked, so an interrupted
			// install leaves the old version file in place and the next check tries again.
			File.Copy (PathTools.ExportAssetsTemp + "/version", PathTools.ExportAssetsRoot + "/version", true);
			
			
			//更新完成
			Directory.Delete (PathTools.ExportAssetsTemp, true);
			if(File.Exists(PathTools.ExportAssetsRoot+"/firstInstall.txt")){
				File.Delete(PathTools.ExportAssetsRoot+"/firstInstall.txt");
			}

            // An updated assembly takes precedence: NeedRestartToLoadDll is reported instead of
            // UpdateSuccess or NativeToNewURL.
            if(!testDllUpdated())
            {
                if (!_currentVerUrlNativeToOther) {
                    call_stateChangeHandler (UpdateSuccess);
                } else {
                    call_stateChangeHandler (NativeToNewURL);
                }
            }

		} catch (Exception e) {
			WeltevelLogger.warning ("install failed !!!");
			call_stateChangeHandler(UpdateFail);
			Debugger.Log(e.ToString());
		}
		
	}
	
	/// <summary>
	/// Uses the static published map, so a version check must have reported an outcome first;
	/// during Reload the map is null.
	/// </summary>
	public void loadAnnuncement (DownLoadCompleteHandler handler)
	{
		AnnouncementGetter.load (_versionMap [AnnouncementUrlStr], handler);
	}

	/// <summary>
	/// Copies an exported Assembly-CSharp.dll into the app files folder via temp.dll and reports
	/// NeedRestartToLoadDll, returning true so the caller reports nothing else. After install
	/// (testTemp false) it always copies when the dll exists. During version checks (testTemp true)
	/// it copies only when a temp.dll is left over or no installed assembly exists.
	/// </summary>
	private bool testDllUpdated(bool testTemp = false)
    {
        if (UseCSharpDLLTestMode)
        {
            if (!Directory.Exists("/data/data/" + Application.bundleIdentifier))
            {
                Directory.CreateDirectory("/data/data/" + Application.bundleIdentifier);
            }
            if (!Directory.Exists("/data/data/" + Application.bundleIdentifier + "/files"))
            {
                Directory.CreateDirectory("/data/data/" + Application.bundleIdentifier + "/files");
            }
            if (File.Exists(PathTools.ExportAssetsRoot + "/Resources/Config/Assembly-CSharp.dll"))
            {
			    File.Copy(PathTools.ExportAssetsRoot + "/Resources/Config/Assembly-CSharp.dll", "/data/data/" + Application.bundleIdentifier + "/files/Assembly-CSharp.dll", true);
                call_stateChangeHandler(NeedRestartToLoadDll);
                return true;
            }
        }
  
        if(File.Exists (PathTools.ExportAssetsRoot + "/Resources/Config/Assembly-CSharp.dll"))
        {
            if (!Directory.Exists("/data/data/" + Application.bundleIdentifier))
            {
                Directory.CreateDirectory("/data/data/" + Application.bundleIdentifier);
            }
            if (!Directory.Exists("/data/data/" + Application.bundleIdentifier + "/files"))
            {
                Directory.CreateDirectory("/data/data/" + Application.bundleIdentifier + "/files");
            }
            if (!testTemp)
            {
                string backUpDLLFile = "/data/data/" + Application.bundleIdentifier + "/files/temp.dll";
                System.IO.File.Copy(PathTools.ExportAssetsRoot + "/Resources/Config/Assembly-CSharp.dll", backUpDLLFile, true);

                string installed_assemblyFile = "/data/data/" + Application.bundleIdentifier + "/files/Assembly-CSharp.dll";

                if (System.IO.File.Exists(installed_assemblyFile))
                    System.IO.File.Delete(installed_assemblyFile);

                System.IO.File.Copy(backUpDLLFile, installed_assemblyFile, true);
                System.IO.File.Delete(backUpDLLFile);
                call_stateChangeHandler(NeedRestartToLoadDll);
                return true;
            }else
            {
                if(File.Exists("/data/data/" + Application.bundleIdentifier + "/files/temp.dll") || !File.Exists("/data/data/" + Application.bundleIdentifier + "/files/Assembly-CSharp.dll"))
                {
                    string backUpDLLFile = "/data/data/" + Application.bundleIdentifier + "/files/temp.dll";
                    System.IO.File.Copy(PathTools.ExportAssetsRoot + "/Resources/Config/Assembly-CSharp.dll", backUpDLLFile, true);

                    string installed_assemblyFile = "/data/data/" + Application.bundleIdentifier + "/files/Assembly-CSharp.dll";

                    if (System.IO.File.Exists(installed_assemblyFile))
                        System.IO.File.Delete(installed_assemblyFile);
                    System.IO.File.Copy(backUpDLLFile, installed_assemblyFile, true);
                    System.IO.File.Delete(backUpDLLFile);

                    WeltevelLogger.info("Updated... " + installed_assemblyFile);
                    call_stateChangeHandler(NeedRestartToLoadDll);
                    return true;
                }
            }
		}
        return false;
    }

    /// <summary>
    /// byteLenStr is the byte count of the current package so far; text that does not parse is
    /// ignored.
    /// </summary>
    public void iOSDownLoadProgressHandler(string byteLenStr)
    {
        if (string.IsNullOrEmpty(byteLenStr))
        {
            Debugger.Log("Error [AssetsUpdater iOSDownLoadProgressHandler] parameter is null!!");
        }
        else
        {
            long byteLen = 0;
            if (long.TryParse(byteLenStr, out byteLen))
            {
                totalDownLoadProgressHandler(byteLen);
            }
        }
    }
    /// <summary>
    /// "1" means success; the finished package is still at _loadVersionsIndex, because the index is
    /// only advanced in downloadVersionCompleteHandler.
    /// </summary>
    public void iOSDownloadVersionCompleteHandler(string successStr)
    {
        bool result = false;
        long isSuccess = 0;
        if (!string.IsNullOrEmpty(successStr) && long.TryParse(successStr, out isSuccess) && isSuccess == 1)
        {
            _completedVersionsTotalSize += long.Parse(_versionConfigMap[_versionsArray[_loadVersionsIndex]]["size"]);
            _downloadSize = _completedVersionsTotalSize;
            result = true;
        }
        if (thread != null)
        {
            thread.Abort();
            thread = null;
        }
        // The previous worker thread is aborted and a new one runs the completion logic, so the
        // next download is started off the callback's thread.
        thread = Loom.StartSingleThread(callDownLoadCompleteInThread,result);
    }

    /**
     * Android的下载进度回调函数
     */
    public void androidDownLoadProgressHandler (string byteLenStr)
    {
        if (string.IsNullOrEmpty(byteLenStr))
        {
            Debugger.Log("Error [AssetsUpdater androidDownLoadProgressHandler] parameter is null!!");
        }else
        {
            long byteLen = 0;
            if(long.TryParse(byteLenStr, out byteLen))
            {
                totalDownLoadProgressHandler(byteLen);
            }
        }
    }

    /**
     * Android的下载完成回调函数
     */
    public void androidDownloadVersionCompleteHandler (string successStr)
    {
        bool result = false;
        // Only the exact string "true" counts as success; any other value goes to the retry path.
        if (successStr.Equals("true")) {
			_completedVersionsTotalSize += long.Parse (_versionConfigMap [_versionsArray [_loadVersionsIndex]] ["size"]);
			_downloadSize = _completedVersionsTotalSize;
            result = true;
        }
        if(thread != null)
        {
            thread.Abort();
            thread = null;
        }
        thread = Loom.StartSingleThread(callDownLoadCompleteInThread, result);
    }

    /// <summary>
    /// The thread start passes the result as an object, so it is unboxed back to bool here.
    /// </summary>
    private void callDownLoadCompleteInThread(object success)
    {
        downloadVersionCompleteHandler((bool)success);
    }

    private void totalDownLoadProgressHandler(long totalByteLen)
    {
        // Example: 3000 bytes of finished packages plus 500 bytes of the current one gives 3500.
        _downloadSize = _completedVersionsTotalSize + totalByteLen;
    }
}
