/*
 * Loads the game-update view prefab either synchronously from Resources or from AssetBundles. In
 * the bundle route it first requests every bundle named in a comma-separated dependency config,
 * tracks the outstanding requests in a shared dictionary, and loads the main bundle once that
 * dictionary is empty. ServerlistGetter fetches a server list through an Android HttpDownload
 * call, either downloading it whole or first comparing a downloaded MD5 text with the hash of the
 * stored copy. The remaining types pack three-part resource versions into one integer, delete
 * update files, resume HTTP downloads into a local file, post a file to a server, write UTF-8
 * files and build lowercase hex MD5 strings. The loader's state is static, so each GetPrefab call
 * overwrites mainPath and mainAssetLoadEnd.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Text;
using TalnoRa;
using TalnoRa.Cheaper;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using com.weltevel.utils;

/// <summary>
/// 游戏更新界面所需资源加载器。根据配置表/Config/GameUpdatePrefabDeps.txt中的路径来在AssetBundle中读取依赖资源
/// </summary>
public class GameUpdateViewResLoader
{

    //读取主体资源
    private static Action<UnityEngine.Object> mainAssetLoadEnd;
    //主体资源路径
    private static string mainPath = string.Empty;

    //缓存字典，记录文件名和Object对应关系
    private static Dictionary<UnityEngine.Object, UnityEngine.Object> allObjs = new Dictionary<UnityEngine.Object, UnityEngine.Object>();

    //依赖加载结束关系
    private static List<string> alldespName = new List<string>();

    /// <summary>
    /// Set when a dependency load starts and cleared only after the main bundle has loaded, so a
    /// GetPrefab call made in between skips the dependency step and goes straight to LoadMainAsset.
    /// </summary>
    static bool isLoadedDeps = false;

    //所有路径名称
    private static List<string> allDepsPath = new List<string>();

    //依赖资源AssetBundle
    private static List<AssetBundle> tempDeps = new List<AssetBundle>();

    /// <summary>
    /// Bundles loaded from the dependency list; they stay loaded until the main asset has been
    /// instantiated, then are unloaded with false, which keeps objects already created from them.
    /// </summary>
    private static List<AssetBundle> allDepsAb = new List<AssetBundle>();

    //是否已经读取依赖路径，完成了WWW创建
    static bool isReady = false;

    //WWW/路径名称字典
    static Dictionary<WWW, string> comp = new Dictionary<WWW, string>();

    /// <summary>
    /// 读取资源本身，并缓存依赖资源组件
    /// </summary>
    /// <param name="path"></param>
    /// <param name="callback"></param>
    /// <returns></returns>
    public static UnityEngine.Object GetPrefab(string path, Action<UnityEngine.Object> callback)
    {
        // Stays null in the bundle branch; the loaded instance arrives through callback instead.
        UnityEngine.Object prefabObj = null;
        //Editor使用Resources加载
        if (DebugSelector.allUseResources)
        {
            prefabObj = ResourcesLoader.LoadSync(path) as UnityEngine.Object;
        }
        else
        {
            mainAssetLoadEnd = callback;
            string mainassetpath = PathTools.GetAsyLoadingPath(path.ToLower());
            // Stored without extension: LoadMainAsset appends .ga, and LoadMainAssetIE uses the
            // file-name part as the asset name inside the bundle.
            mainPath = mainassetpath;
            // A call loads the dependency list when the bundles are not held, and the main asset
            // then loads from AllDepsLoadEnd. Otherwise the call goes straight to the main asset.
            if(!isLoadedDeps)
            {
                isLoadedDeps = true;
                //预加载依赖资源
                LoadPrefabDeps();
            }else{
                LoadMainAsset();
            }
        }
        return prefabObj;
    }

    static void LoadMainAsset()
    {
        WWW www = WWW.LoadFromCacheOrDownload(mainPath + ".ga", 0);
        CoroutineManager.Instance.StartCoroutine(LoadMainAssetIE(www));
    }

    /// <summary>
    /// 加载主体资源
    /// </summary>
    /// <returns></returns>
    static IEnumerator LoadMainAssetIE(WWW loader)
    {
        
        // Waits until the request finishes or reports an error; if no bundle results, the callback
        // gets null and the dependency state is left as it was.
        while(loader!= null && !loader.isDone && string.IsNullOrEmpty(loader.error))
        {
            yield return null;
        }
        UnityEngine.Object temp = null;
        AssetBundle mainAB = loader.assetBundle;
        if(mainAB!=null)
        {
            string name = Path.GetFileNameWithoutExtension(mainPath);
            UnityEngine.Object assetObj = mainAB.LoadAsset<UnityEngine.Object>(name);
            if(assetObj != null)
            {
                temp = GameObject.Instantiate(assetObj);
                // Strips the suffix Instantiate adds, e.g. "UpdateView(Clone)" becomes
                // "UpdateView".
                temp.name = temp.name.Substring(0, temp.name.IndexOf("(Clone)"));
            }

            // This cleanup runs only when the main bundle loaded; resetting isLoadedDeps makes the
            // next GetPrefab read the dependency list again.
            for (int i = 0; i < allDepsAb.Count; i++)
            {
                allDepsAb[i].Unload(false);
            }
            allDepsAb.Clear();
            allDepsPath.Clear();
            alldespName.Clear();
            isLoadedDeps = false;
            mainAB.Unload(false);
        }
        
        if (mainAssetLoadEnd != null)
        {
            mainAssetLoadEnd(temp);
        }
        loader.Dispose();
    }

    /// <summary>
    /// 预加载依赖资源
    /// </summary>
    static void LoadPrefabDeps()
    {
        // Clearing comp and resetting isReady starts a fresh count of pending requests;
        // allDepsPath and alldespName are cleared only after a successful main load.
        allDepsAb.Clear();
        comp.Clear();
        isReady = false;
        string str = ResourcesCfgLoader.LoadCfg("Config/GameUpdatePrefabDeps.txt");
        // Entries are split on commas with no trimming, so each piece goes to the path resolver
        // exactly as written.
        string[] array = str.Split(',');
        foreach (string _s in array)
        {
            string s = _s;
            string thepath = PathTools.GetAsyLoadingPath(s);
            try
            {
                //路径相同则跳过
                if (allDepsPath.Contains(thepath))
                {
                    continue;
                }
                string name = Path.GetFileNameWithoutExtension(thepath);
                //资源重名则跳过
                if (alldespName.Contains(name))
                {
                    Debugger.LogError("资源重名" + name);
                    continue;
                }
                alldespName.Add(name);
                allDepsPath.Add(thepath);
                WWW www = WWW.LoadFromCacheOrDownload(thepath, 0);
                comp.Add(www, thepath);
                CoroutineManager.Instance.StartCoroutine(LoadAsset(www, LoadAssetEnd));
            }
            catch
            {
                Debugger.Log("创建assetbundle出错" + thepath);
            }
        }
        isReady = true;
        //配置文件中没读取到内容
        if (isReady && comp.Count < 1)
        {
            AllDepsLoadEnd();
        }
    }
    static IEnumerator LoadAsset(WWW loader, Action<WWW> loadEnd)
    {
        while (loader != null && !loader.isDone && string.IsNullOrEmpty(loader.error))
        {
            yield return null;
        }
        loadEnd(loader);
    }

    /// <summary>
    /// Called once per dependency request, successful or not; a failed bundle is simply left out of
    /// allDepsAb, and the main load still starts once the last pending request is removed.
    /// </summary>
    static void LoadAssetEnd(WWW loader)
    {
        if (loader != null)
        {
            try
            {
                if (loader.assetBundle != null)
                {
                    allDepsAb.Add(loader.assetBundle);
                }
            }
            catch
            {
                Debugger.LogError("ziyuan jiazia cuowu " + loader.url);
            }
            loader.Dispose();
            if (comp.ContainsKey(loader))
            {
                comp.Remove(loader);
            }
        }
        if (isReady && comp.Count < 1)
        {
            AllDepsLoadEnd();
        }
    }

    /// <summary>
    /// 回收主体资源
    /// </summary>
    /// <param name="obj"></param>
    public static void RecyclePrefab(UnityEngine.Object obj)
    {
        GameObject.Destroy(obj);
    }

    /// <summary>
    /// 依赖资源加载结束
    /// </summary>
    static void AllDepsLoadEnd()
    {
        LoadMainAsset();
    }

    /// <summary>
    /// 回收Sprite
    /// </summary>
    /// <param name="asset"></param>
    public static void RecycleTexture(Sprite asset)
    {
        Resources.UnloadAsset(asset.texture);
    }

    /// <summary>
    /// 读取文本资源
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public static string GetText(string path)
    {
        object obj = UnBundledLoadManager.Instance.GetText(path);
        UnBundledLoadManager.Instance.Recycle(obj);
        return obj.ToString();
    }

}


/// <summary>
/// _handler and _path hold the latest request so the completion methods, which receive only a bool,
/// can report to it and refetch the full list.
/// </summary>
public class ServerlistGetter {

    static DownLoadCompleteHandler _handler;
    static string _path;
    public static string serverlistData
    {
        get
        {
            string result = string.Empty;
            if (File.Exists(PathTools.GetPersistentDataPath() + "/serverlist"))
            {
                byte[] bytes = File.ReadAllBytes(PathTools.GetPersistentDataPath() + "/serverlist");
                result = Encoding.UTF8.GetString(bytes);
            }
            return result;
        }
    }

    public static void load (string path, DownLoadCompleteHandler handler){
        try
        {
            _handler = handler;
            _path = path;
            string savePath;
            string downLoadPath;
            string callback;
            // Without a stored list the full list is downloaded; with one, only path plus "MD5" is
            // fetched (".../serverlist" becomes ".../serverlistMD5") and downLoadMD5Handler
            // decides whether to refetch.
            if(!File.Exists(PathTools.GetPersistentDataPath() + "/serverlist"))
            {
                savePath = PathTools.GetPersistentDataPath() + "/serverlist";
                downLoadPath = path;
                callback = "OnServerlistGetterComplete";
            }
            else
            {
                savePath = PathTools.GetPersistentDataPath() + "/serverlistMD5";
                downLoadPath = path + "MD5";
                callback = "OnServerlistGetterMD5Complete";
            }
            Loom.DispatchToMainThread(() =>
            {

                AndroidUtil.Current().Call("HttpDownload", new object[]{
                    "GameMain",
                    "OnAnnouncementGetterDownloadProcess",
                    callback,
                    savePath,
                    downLoadPath
                });
            }, false, true);

        }
        catch(Exception ex)
        {
            Debug.Log(ex);
            _handler(false);
        }
    }
    public static void downLoadCompleteHandler(bool success){
        _handler(success);
    }
    /// <summary>
    /// On success a matching MD5 reports true at once; a differing one downloads the full list
    /// again, which finishes through OnServerlistGetterComplete. On failure the handler gets false
    /// directly.
    /// </summary>
    public static void downLoadMD5Handler(bool success){
        if(success)
        {
            // The downloaded text is compared as-is with the lowercase hex digest of the stored
            // list, so any case or whitespace difference counts as a mismatch and triggers a full
            // download.
            string cloudMD5 = Encoding.UTF8.GetString(File.ReadAllBytes(PathTools.GetPersistentDataPath() + "/serverlistMD5"));
            string localMD5 = com.weltevel.utils.MD5Creater.Md5Hash(File.ReadAllBytes(PathTools.GetPersistentDataPath() + "/serverlist"));
            if (cloudMD5 == localMD5) _handler(true); else
            Loom.DispatchToMainThread(() =>
            {
                AndroidUtil.Current().Call("HttpDownload", new object[]{
                    "GameMain",
                    "OnAnnouncementGetterDownloadProcess",
                    "OnServerlistGetterComplete",
                    PathTools.GetPersistentDataPath() + "/serverlist",
                    _path
                });
            }, false, true);
        }
        else
        {
            _handler(false);
        }
        // Both files are marked to be excluded from backup after every MD5 result, successful or
        // not.
        PlatformManager.SetFileNotBackUp(PathTools.GetPersistentDataPath() + "/serverlist");
        PlatformManager.SetFileNotBackUp(PathTools.GetPersistentDataPath() + "/serverlistMD5");
    }

    public static void loadServerlist(){
        load(AssetsUpdater.versionMap["serverListUrl"], serverListUrlHandler);
    }
    [NoToLua]
    public static void serverListUrlHandler(bool success)
    {
        ioo.gameMain.uluaMgr.CallLuaFunction("LoginManager.ServerListLoaded", success);
    }


}
//
//公告data结构
public class AnnouncementData 
{
	public int id;
	public string title;
	public string content;
	public string tag;
	public string title2;
	public int titlefont2;
	public int titlesize2;
	public int contentsize;
}

namespace com.weltevel.utils
{
	/// <summary>
	/// 资源版本管理
	/// </summary>
	public class AssetsVersion
	{
		private uint _v1;
		private uint _v2;
		private uint _v3;

		public AssetsVersion(uint v1, uint v2, uint v3)
		{
			_v1 = v1;
			_v2 = v2;
			_v3 = v3;
			// Only v2 and v3 are limited to three digits because getNum gives each of them a
			// 1000-wide slot; v1 takes the millions.
			if( v2 > 999){
				throw new Exception("parm @v2 must < 1000 !!!");
			}
			if( v3 > 999){
				throw new Exception("parm @v3 must < 1000 !!!");
			}
		}

		override public string ToString ()
		{
			return v1 + "." + v2 + "." + v3;
		}

		public static AssetsVersion create(uint v1, uint v2, uint v3){
			return new AssetsVersion (v1, v2, v3);
		}

		private static bool testV(string str){
			// Convert.ToUInt32 throws for text that is not a non-negative number, so such parts
			// surface as that exception rather than the version-format message.
			if (System.Convert.ToUInt32 (str) >= 0) {
				return true;
			}
			return false;
		}

		public static AssetsVersion create(string str){
			bool b = false;
			string[] strs = str.Split ('.');
			if (strs.Length == 3) {
				for (int i = 0; i < strs.Length; i++) {
					if(!testV(strs[i])){
						b=true;
						break;
					}
					if(i>0&&System.Convert.ToUInt32(strs[i])>999){
						b = true;
						break;
					}
				}
			} else {
				b = true;
			}
			if (b) {
				throw new Exception("Version format is not correct!!!" + str);
			}
			return new AssetsVersion(System.Convert.ToUInt32(strs[0]),System.Convert.ToUInt32(strs[1]),System.Convert.ToUInt32(strs[2]));
		}

		public static AssetsVersion create(uint num){
			return create(numToVersionString(num));
		}

		private static string numToVersionString(uint num){
			// Example: 1002003 % 1000000 = 2003, % 1000 = 3 gives v3; (2003 - 3) / 1000 = 2 gives
			// v2; (1002003 - 2000 - 3) / 1000000 = 1 gives v1, so "1.2.3".
			uint v3 = num%1000000%1000;
			uint v2 = (num%1000000-v3)/1000;
			uint v1 = (num-v2*1000-v3)/1000000;
			return v1+"."+v2+"."+v3;
		}

		public uint getNum(){
			// Inverse of numToVersionString: 1.2.3 gives 1002003; versions past 4294.967.295
			// exceed the uint range.
			return this.v1*1000000 + this.v2*1000 + this.v3;
		}

		public uint v1{
			get {
				return _v1;
			}
		}

		public uint v2{
			get {
				return _v2;
			}
		}

		public uint v3{
			get {
				return _v3;
			}
		}
	}

}

namespace com.weltevel.utils {

	/// <summary>
	/// 文件删除器。
	/// </summary>
	public class FileDeleter {

		public FileDeleter () {
		}

		public static void DelectUpdateAssets(){
			// Any IO error is swallowed, so a failure partway leaves the later files in place with
			// nothing reported to the caller.
			try {				
				if (Directory.Exists (PathTools.ExportAssetsRoot)) {
					Directory.Delete(PathTools.ExportAssetsRoot, true);				
				}
				
                if (File.Exists(PathTools.GetPersistentDataPath() + "/serverlist"))
                {
                    File.Delete(PathTools.GetPersistentDataPath() + "/serverlist");
                }
				
                if (File.Exists(PathTools.GetPersistentDataPath() + "/serverlistMD5"))
                {
                    File.Delete(PathTools.GetPersistentDataPath() + "/serverlistMD5");
                }
				
			} catch {
			}
		}
	}
}

namespace com.weltevel.utils {

	/// <summary>
	/// 文件下载器。
	/// </summary>
	public class FileDownloader {

		//文件存储流 
		private FileStream FStream; 

		//文件下载请求 
		private HttpWebRequest myRequest;

		/// <summary>
		/// _downloadSize counts bytes already on disk plus bytes received; _fileFullSize is the
		/// local length plus the length the ranged response reports.
		/// </summary>
		private long _downloadSize;
		private long _fileFullSize;

		//下载结束处理器
		private DownLoadCompleteHandler _handler;
		//下载进度处理器
		private DownLoadProgressHandler _progressHandler;

		private bool _timeSign = true;
		private bool sendFirstProgress = true;
		public FileDownloader () {
		}

		public long downloadSize{
			get{
				return _downloadSize;
			}
		}

		public long fileFullSize{
			get{
				return _fileFullSize;
			}
		}

		/// <summary>
		/// Accepts a certificate with no policy errors, or one whose only error is a chain error
		/// where each chain status is NoError or RevocationStatusUnknown; any other combination is
		/// rejected.
		/// </summary>
		public bool MyRemoteCertificateValidationCallback( object sender , X509Certificate certificate , X509Chain chain , SslPolicyErrors sslPolicyErrors ) 
		{ 

			bool isOk= sslPolicyErrors == SslPolicyErrors.None ;

			if ( sslPolicyErrors == SslPolicyErrors.RemoteCertificateChainErrors && chain != null ) { 

				isOk = true ;
				for ( int i= 0 ; i<chain.ChainStatus.Length ; i++ ) { 

					if ( chain.ChainStatus[i].Status == X509ChainStatusFlags.RevocationStatusUnknown
						|| chain.ChainStatus[i].Status == X509ChainStatusFlags.NoError ) { 
						continue ; 
					} 

					isOk= false ; 
					break ; 
				} 
			} 


			WeltevelLogger.info("++++++++++++++ isOk = " + isOk);
			return isOk; 

		} 

		/// <summary>
		/// 设置是否发送第一次进度
		/// </summary>
		/// <param name="canSend"></param>
		public void setSendFirstProgress(bool canSend)
		{
			sendFirstProgress = canSend;
		}

		/// <summary>
		/// 停止下载
		/// </summary>
		public void StopDownload ()
		{
			if( FStream != null) {
				FStream.Close();
			}
			FStream = null;
			if(myRequest != null){
				myRequest.Abort();
			}
			myRequest = null;
		}

		/// <summary>
		/// Runs synchronously on the calling thread and reports the same result both through
		/// handler and as the return value; an existing file is treated as a partial download and
		/// appended to.
		/// </summary>
		public bool download(string strFileName, string strUrl, DownLoadCompleteHandler handler, DownLoadProgressHandler _progressHandler = null, bool forceDeleteOld = false, bool timeSign = true) {

			_timeSign = timeSign;
			if (forceDeleteOld && File.Exists(strFileName))
			{
				File.Delete(strFileName);
			}
			WeltevelLogger.info("down load cur Url = " + strUrl);
			WeltevelLogger.info("down load to file name = " + strFileName);
			FileInfo file = new FileInfo(strFileName);
			if(!Directory.Exists(file.DirectoryName)){
				Directory.CreateDirectory(file.DirectoryName);
			}
			this._handler = handler;	
			long localFileLen = 0;

			if(_timeSign){
				// Appends "?" and whole milliseconds since the Unix epoch to the URL.
				strUrl = strUrl +"?"+getCurrentTimeMS();
			}
			// 初始化FileStream，有文断点的话续传。 
			if( File.Exists(strFileName) ){ 
				FStream = File.OpenWrite(strFileName); 
				localFileLen =  FStream.Length; 
				FStream.Seek(localFileLen, SeekOrigin.Begin); 
			} else {
				FStream = new FileStream(strFileName, FileMode.Create); 
				localFileLen= 0; 
			} 

			// 打开网络连接 
			HttpWebResponse myResponse = null;
			Stream stream = null;
			// Set on ServicePointManager, so the callback applies process-wide to later HTTPS
			// requests, not only to this downloader's.
			System.Net.ServicePointManager.ServerCertificateValidationCallback = MyRemoteCertificateValidationCallback;
			try {

				myRequest = (HttpWebRequest)HttpWebRequest.Create(strUrl);

				// This first request only reads the full length: a 4000-byte local file against
				// ContentLength 4000 finishes here with no transfer, while 1500 against 4000 falls
				// through to a resumed request.
				if(localFileLen == myRequest.GetResponse().ContentLength)
				{
					//文件完整
					if(localFileLen > 0 && _progressHandler != null){
						_progressHandler(localFileLen);
					}
					FStream.Close();
					FStream = null;
					myRequest.Abort();
					this._handler(true);
					return true;
				}
				else
				{
					myRequest.Abort();
					myRequest = (HttpWebRequest)HttpWebRequest.Create(strUrl);
					if( localFileLen > 0 ) {
						if(_progressHandler != null && sendFirstProgress){
							_progressHandler(localFileLen);
						}
						// The Range header asks for bytes from localFileLen onward, so the ranged
						// ContentLength is the remainder and adding it back gives the full size:
						// 1500 + 2500 = 4000.
						myRequest.AddRange((int)localFileLen); 
						_downloadSize = localFileLen;
					}
					_fileFullSize = localFileLen + myRequest.GetResponse().ContentLength;
				}

				myResponse = (HttpWebResponse)myRequest.GetResponse();
				stream = myResponse.GetResponseStream();  


				// 读取文件剩余内容并写入文件。 
				byte[] bArr=new byte[5*1024]; 
				int size= 0; 
				size = stream.Read(bArr, 0, 5*1024); 
				// Progress is reported per chunk as that chunk's size, not as a running total; the
				// resumed offset may already have been reported once.
				while (size>0) { 
					_downloadSize += size;
					if(_progressHandler != null){
						_progressHandler(size);
					}

					FStream.Write(bArr, 0, size); 
					size = stream.Read(bArr,0,512); 
				  
				} 
				FStream.Close(); 
				FStream = null;
				stream.Close(); 
				myResponse.Close(); 
			} catch (Exception ex) {
				//unity报错
				Debugger.Log("Load Error!!!" + ex + "url:" + strUrl);

				if(myResponse != null){
					myResponse.Close();
				}

				if(stream != null){
					stream.Close();
				}
				FStream.Close();
				FStream = null;
				this._handler(false);
				return false;
			}

			this._handler(true);
			return true;
		} 

		private string getCurrentTimeMS() {
			TimeSpan ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
			// Drops the fractional milliseconds, e.g. 123.75 becomes 123.
			return (ts.TotalMilliseconds - (ts.TotalMilliseconds % 1)).ToString();
		}
	}

}

public class FileUploader {
	public FileUploader () {
	}

	/// <summary>
	/// Sends the file as the raw POST body with ContentLength set to its size, reading 512 bytes at
	/// a time, and logs at most the first 32 bytes of the reply; a missing file returns without a
	/// request, and errors inside the transfer are logged rather than thrown.
	/// </summary>
	public static void upload(string serverUrl, string filePath){
		//建立http request请求
		HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create (serverUrl);
		request.Method = "POST";
		request.KeepAlive = true;

		//建立出口流
		Stream requestStream = null;
		//检测文件
		if (!File.Exists (filePath)) {
			return;
		}
		FileStream file = new FileStream (filePath, FileMode.Open);
		byte[] tmpBytes = new byte[512];
		int readSize = 0;
		try {
			//设置传输文件长度
			request.ContentLength = new FileInfo(filePath).Length;
			//向服务器输出
			requestStream = request.GetRequestStream ();
			readSize = file.Read (tmpBytes, 0, 512);
			while (readSize > 0) {
				requestStream.Write (tmpBytes, 0, readSize);
				readSize = file.Read (tmpBytes, 0, 512);
			} 
			WeltevelLogger.info(file.Position);
			//关闭流
			file.Close();
			requestStream.Close ();

			//接收服务器返回
			Stream responseStream = request.GetResponse().GetResponseStream();
			byte[] responseBytes = new byte[32];
			int this_size = responseStream.Read(responseBytes, 0, 32);

			WeltevelLogger.info(System.Text.Encoding.UTF8.GetString(responseBytes));
			responseStream.Close();

		} catch(System.Exception e){
			request.Abort();
			WeltevelLogger.error(e);
		}

		if (requestStream != null) {
			requestStream.Close ();
		}
		request.Abort();
		WeltevelLogger.info (filePath + ", upload success!!!");
	}
}

namespace com.weltevel.utils
{
	/// <summary>
	/// 文件编辑器。
	/// 
	/// 全部采用UTF8方式编写文件。
	/// </summary>
	public class FileWriter {

		public FileWriter () {
		}

		/// <summary>
		/// Overwrites any existing file; Encoding.UTF8.GetBytes adds no byte order mark.
		/// </summary>
		public static void write(string path, string source){
			File.WriteAllBytes (path, Encoding.UTF8.GetBytes (source));
		}

		public static void write(string path, byte[] source){
			File.WriteAllBytes(path, source);
		}
	}

}

namespace com.weltevel.utils
{

    public class MD5Creater
    {
        public MD5Creater()
        { }

        /// <summary>
        /// Returns 32 lowercase hex characters, two per hash byte.
        /// </summary>
        public static string Md5Hash(byte[] input)
        {
            byte[] hash = MD5.Create().ComputeHash(input);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                sb.Append(hash[i].ToString("x2"));
            }
            return sb.ToString();
        }

        public static string Md5Hash(Stream input)
        {
            byte[] hash = MD5.Create().ComputeHash(input);
            // The stream overload closes the stream it was given after hashing, which is where the
            // path overload's file handle is released.
            input.Close();
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                sb.Append(hash[i].ToString("x2"));
            }
            return sb.ToString();
        }

        public static string Md5Hash(string path)
        {
            return Md5Hash(File.OpenRead(path));
        }
    }

}
