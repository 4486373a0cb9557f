/*
 * Downloads and unpacks a game's split resource packages in stages, as listed by a JSON config.
 * StartDownloadCfg loads the bundled config and asks the native side to fetch a fresh copy;
 * downloadCfgHander swaps it in and starts StartDownload. Each FILE_LIST entry is one stage, and a
 * stage counts as complete only when its "_downloadFlag" and "_zipFlag" marker files both exist.
 * StartDownloadNextStage either requests the native download or unzips, and the completion
 * handlers check the MD5, write a flag and loop back through Loom.DispatchToMainThread. Static
 * accessors read the single instance; isDownloading, isUnZiping and deleleAppSpgFlag are shared by
 * the Loom delegates and the main thread.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using Garvavik.Threading;
using System;
using LitJson;
using System.IO;
using TalnoRa;
using com.weltevel.utils;



public class SeparaterDownloader : MonoBehaviour
{
	/// <summary>
	/// Keys of the config JSON, whose values are all strings; the fileList, fileMd5 and fileSize
	/// values are themselves JSON text and are parsed a second time.
	/// </summary>
	public const string VERSION_KEY = "version";
	public const string URL_KEY = "url";
	public const string RESURL_KEY = "resUrl";
	public const string FILE_MD5_KEY = "fileMd5";
	public const string FILE_SIZE_KEY = "fileSize";
	public const string FILE_LIST_KEY = "fileList";
	
	public const string LOW_QUALITY_URL_KEY = "lowQualityUrl";
	public const string LOW_QUALITY_RES_URL_KEY = "lowQualityResUrl";


	/// <summary>
	/// Applied when a fresh config has been taken in, then passed to the native
	/// SetSpgDownloadThreadPriority before each package request.
	/// </summary>
	private const int DEFAULT_PRIORITY = 4;
	
	/// <summary>
	/// Percentage from 0 to 100 for the stage at index currentCompletedStage only; it is reset to 0
	/// before each request and set to 100 once the MD5 matches.
	/// </summary>
	private float currentDownloadProcess= 0;
	[NoToLua]
	private bool isDownloading= false;
	/// <summary>
	/// True while a package is being hashed or extracted; StartDownload will not start a stage and
	/// DelayDelet keeps waiting while it is set.
	/// </summary>
	private bool isUnZiping = false;
	private Dictionary<string, string> CONFIG;
	private Dictionary<string, string> FILE_TO_MD5 =new Dictionary<string, string>();
	/// <summary>
	/// Sizes are strings parsed as float and compared against byte counts divided by 1000 twice, so
	/// they are read as megabytes; every FILE_LIST entry needs an entry here for the progress
	/// handlers.
	/// </summary>
	private Dictionary<string, string> FILE_TO_SIZE= new Dictionary<string, string>();
	/// <summary>
	/// The order of this list defines the stage order; entry i is the package for stage i+1.
	/// </summary>
	private List<string> FILE_LIST = new List<string>();
	private string SEP_PATH;
	private static int speedLimitInKBS = -1; //-1为不限制，默认
	
	static SeparaterDownloader instance;
	
	private bool useLowQualitySpg= false;
	/// <summary>
	/// Set only after the downloaded config has been moved into place; StartDownload does nothing
	/// until then.
	/// </summary>
	private bool downloadCfgSuccess= false;

	private static bool enableDownloadUse4G = false;

	/// <summary>
	/// Index of the first FILE_LIST entry missing either flag file, or FILE_LIST.Count when all are
	/// done; it changes only in RefreshCompletedStage.
	/// </summary>
	private int currentCompletedStage;

	/// <summary>
	/// Free bytes on the Android data partition through JNI StatFs: available blocks times block
	/// size, e.g. 1000 blocks of 4096 bytes gives 4,096,000.
	/// </summary>
	private long GetAndroidFreeSize(){
		AndroidJavaClass stavFs = new AndroidJavaClass("android.os.Environment");
		AndroidJavaObject externalRoot = stavFs.CallStatic<AndroidJavaObject>( "getDataDirectory");
		string sPath = externalRoot.Call<string>("getAbsolutePath");

		AndroidJavaObject statFs = new AndroidJavaObject("android.os.StatFs", sPath);
		long availableBlocks = statFs.Call<long>("getAvailableBlocksLong");
		long blockSize = statFs.Call<long>("getBlockSizeLong");
		return availableBlocks * blockSize;
	}


	public static int GetDeviceMemory()
	{
		return SystemInfo.systemMemorySize;
	}


	/// <summary>
	/// Stays -1 until SetDownloadPriority runs; that value is passed to the native side as is.
	/// </summary>
	private static int downloadPriority = -1; 



	/// <summary>
	/// Reports 100 when split packages are off or no instance exists, so callers treat that as
	/// nothing left to wait for.
	/// </summary>
	public static float GetCurrentStageDownloadProcess(){

		if (!GameMain.UseSepPakage)
			return 100.0f;

		if(instance ==null) return 100.0f;
		return instance.currentDownloadProcess;
	}
	
	/// <summary>
	/// Rebuilds the stage index from the flag files first, so the answer reflects what is on disk
	/// right now.
	/// </summary>
	public static bool IsAllSpgDownloadFinished(){

		
		if (!GameMain.UseSepPakage)
			return true;

		if(instance ==null) return false;
		instance.RefreshCompletedStage();
		if (GetCurrentCompletedStage()==instance.GetTotalSpgStage())
			return true;
		return false;
	}
	
	[NoToLua]
	void Start()
	{
		
		try{
			
			// The callback is set process-wide on ServicePointManager, so it applies to every
			// later HTTPS request made through System.Net; any exception is only logged.
			ServicePointManager.ServerCertificateValidationCallback = MyRemoteCertificateValidationCallback;
			
		}catch(Exception e)
		{
			WeltevelLogger.error(e);
		}
		
		
	}
	
	[NoToLua]
	void OnDestroy()
	{
		
	}
	[NoToLua]	
	public bool MyRemoteCertificateValidationCallback(System.Object sender,
	                                                  X509Certificate certificate,
	                                                  X509Chain chain,
	                                                  System.Net.Security.SslPolicyErrors sslPolicyErrors)
	{
		// Name mismatch or a missing certificate fail at once; for other errors, each chain status
		// other than RevocationStatusUnknown triggers a rebuild with online revocation checks over
		// the whole chain and a 30 second timeout, and any failed rebuild makes the result false.
		// A chain whose only statuses are RevocationStatusUnknown is accepted.
		bool isOk = true;
		if ((sslPolicyErrors & (System.Net.Security.SslPolicyErrors.RemoteCertificateNameMismatch | System.Net.Security.SslPolicyErrors.RemoteCertificateNotAvailable)) != System.Net.Security.SslPolicyErrors.None)
		{
			return false;
		}
		// If there are errors in the certificate chain, look at each error to determine the cause.
		if (sslPolicyErrors != System.Net.Security.SslPolicyErrors.None) {
			for (int i=0; i<chain.ChainStatus.Length; i++) {
					if (chain.ChainStatus[i].Status != X509ChainStatusFlags.RevocationStatusUnknown) {
						chain.ChainPolicy.RevocationFlag = X509RevocationFlag.EntireChain;
						chain.ChainPolicy.RevocationMode = X509RevocationMode.Online;
						chain.ChainPolicy.UrlRetrievalTimeout = new TimeSpan(0, 0, 30);
						chain.ChainPolicy.VerificationFlags = X509VerificationFlags.NoFlag;
						bool chainIsValid = chain.Build ((X509Certificate2)certificate);
			 
						if (!chainIsValid) {
							isOk = false;
						}
			
					}
			}
		}
		return isOk;
	}
	
	[NoToLua]
	public static void InitAndRun()
	{
		// Attaches to the "GameMain" object, reusing an existing component so the static instance
		// always points at one component.
		GameObject gMain= GameObject.Find("GameMain");
		if(gMain.GetComponent<SeparaterDownloader>()==null)
		{
			instance = gMain.AddComponent<SeparaterDownloader>();
		}else
		{
			instance = gMain.GetComponent<SeparaterDownloader>();
		}
	}
	
	public static void SetDownloadPriority(int priority)
	{
		downloadPriority = priority;
	}
	
	/// <summary>
	/// Loads the config bundled in Resources; returns false if the asset is missing or parses to
	/// null. SEP_PATH is set only here, so this must run before any path built from SEP_PATH.
	/// </summary>
	private bool getCfg()
	{
		TextAsset text = Resources.Load ("Config/PkgCfg/spgcfg") as TextAsset;
		
		if(text == null) return false;
		
		string key = System.Text.Encoding.UTF8.GetString(text.bytes);
		if(key == null) return false;
		
		CONFIG = JsonMapper.ToObject<Dictionary<string, string>>(key);
		if(CONFIG == null) return false;
		
		if (CONFIG.ContainsKey(FILE_LIST_KEY))
		{
			FILE_LIST = JsonMapper.ToObject<List<string>> (CONFIG [FILE_LIST_KEY]);
		}
		
		if (CONFIG.ContainsKey(FILE_MD5_KEY))
		{
			FILE_TO_MD5 = JsonMapper.ToObject<Dictionary<string, string>> (CONFIG [FILE_MD5_KEY]);
		}
		
		if (CONFIG.ContainsKey(FILE_SIZE_KEY))
		{
			FILE_TO_SIZE = JsonMapper.ToObject<Dictionary<string, string>> (CONFIG [FILE_SIZE_KEY]);
		}

		SEP_PATH = PathTools.SeparatAssetsRoot;

		return true;
	}
	
	private void download()
	{
		// The native HttpDownload call fetches CONFIG[resUrl]+"spgcfg" into spgcfg_tmp and reports
		// back by method name to downloadCfgHander on the "GameMain" object; CONFIG must contain
		// resUrl.
		Loom.DispatchToMainThread(new ThreadDispatchDelegate( delegate(){
			
			
			AndroidUtil.Current ().Call (
				"HttpDownload",
				"GameMain",
				"OnAnnouncementGetterDownloadProcess",
				"downloadCfgHander",
				PathTools.SeparatAssetsRoot+ "/" + "spgcfg_tmp",
				CONFIG[RESURL_KEY] + "spgcfg"
				);
			
			
			
		}), false, true);	
	}
	

   public static void SetEnableDownloadUse4G(bool enable)
   {
		enableDownloadUse4G = enable;
   }

   public static bool GetEnableDownloadUse4G()
   {
		return enableDownloadUse4G;
   }


	
	public void downloadCfgHander(string successStr)
	{
		
		// Only the exact string "true" counts as success; otherwise the else branch logs and calls
		// download again at once.
		bool isSuccess = (successStr!=null && successStr.Equals("true"));
		
		if(isSuccess && System.IO.File.Exists(SEP_PATH+ "/" + "spgcfg_tmp" ))

		{
			
			if(!System.IO.Directory.Exists(PathTools.SeparatAssetsRoot) )
			{
				System.IO.Directory.CreateDirectory(PathTools.SeparatAssetsRoot);
			}
			
			// The downloaded config replaces CONFIG; list, MD5 and size fields missing from it
			// keep the values loaded earlier by getCfg.
			CONFIG= JsonMapper.ToObject<Dictionary<string, string>>(System.IO.File.ReadAllText(SEP_PATH+ "/" + "spgcfg_tmp"));
			
			
			if (CONFIG.ContainsKey(FILE_LIST_KEY))
			{
				FILE_LIST = JsonMapper.ToObject<List<string>> (CONFIG [FILE_LIST_KEY]);
			}
			
			if (CONFIG.ContainsKey(FILE_MD5_KEY))
			{
				FILE_TO_MD5 = JsonMapper.ToObject<Dictionary<string, string>> (CONFIG [FILE_MD5_KEY]);
			}
			
			if (CONFIG.ContainsKey(FILE_SIZE_KEY))
			{
				FILE_TO_SIZE = JsonMapper.ToObject<Dictionary<string, string>> (CONFIG [FILE_SIZE_KEY]);
			}
			
			SetDownloadPriority(DEFAULT_PRIORITY);
			
			bool isNewCfg = false;
			
			if(System.IO.File.Exists(SEP_PATH+ "/" + "spgcfg" ))
			{
				//find version info
				Dictionary<string, string> oldCfg= JsonMapper.ToObject<Dictionary<string, string>>(System.IO.File.ReadAllText(SEP_PATH+ "/" + "spgcfg"));
				// Versions are compared only when both configs carry one. A newer number wipes
				// every package and flag, and since DelayDelet restarts the download itself,
				// isNewCfg stops a second start below.
				if(oldCfg!=null && CONFIG.ContainsKey(VERSION_KEY) && oldCfg.ContainsKey(VERSION_KEY))
				{
					string newVer = CONFIG[VERSION_KEY];
					string oldVer = oldCfg[VERSION_KEY];
					
					if(AssetsVersion.create(oldVer).getNum()< AssetsVersion.create(newVer).getNum() )
					{
						isNewCfg = true;	
						DeleteAllSpgFilesAndFlag();	
					}
				}
				
				// The old file is deleted in every case so the following File.Move does not fail
				// on an existing destination.
				System.IO.File.Delete(SEP_PATH+ "/" + "spgcfg");
			}
			
			System.IO.File.Move(SEP_PATH+ "/" + "spgcfg_tmp",SEP_PATH+ "/" + "spgcfg");
			
			
			
			downloadCfgSuccess= true;
			
			// Only started when work remains and no wipe is pending; RefreshCompletedStage is
			// called again so StartDownloadNextStage picks the right file.
			if (!IsAllSpgDownloadFinished() && !isNewCfg)
			{
				//DownLoad SPG FILE
				RefreshCompletedStage();
				StartDownload();				
			}
		}else
		{
			WeltevelLogger.info("downloadCfgHander failed" );
			download();
		}
		
		
		
	}
	
	/// <summary>
	/// Removes the whole SeparatAssetsRoot tree through Loom.StartSingleThread; the delegate is
	/// built once and kept in the static po.
	/// </summary>
	public static void DeleteOldSpgFile()
	{
		if(System.IO.Directory.Exists(PathTools.SeparatAssetsRoot))
		{
			if(po==null)
			{
				po = delegate{
					
					Directory.Delete(PathTools.SeparatAssetsRoot, true);
					
					
				};
			}
			Loom.StartSingleThread(po, System.Threading.ThreadPriority.Normal,true);
		}
	}
	
	/// <summary>
	/// For example "spg_1" gives "spg_1_downloadFlag", an empty file written once the archive's MD5
	/// matches.
	/// </summary>
	string GetSpgDownloadFlagFileName(string spgFileName)
	{
		return spgFileName + "_downloadFlag";
	}
	
	/// <summary>
	/// Written empty after extraction finishes; together with the download flag it marks the stage
	/// complete.
	/// </summary>
	string GetSpgZipedFlagFileName(string spgFileName)
	{
		return spgFileName + "_zipFlag";
	}
	
	
	public static long GetDeviceFreeSize()
	{
		SeparaterDownloader ins = instance;
		// long.MaxValue is returned when there is no instance, so space checks pass until the
		// downloader exists.
		long ret = long.MaxValue;
		
		if(ins == null ) return ret;
		
		ret=ins.GetAndroidFreeSize();
		
		return ret;
		
	}

	
	/// <summary>
	/// Weights progress by package size, walking FILE_TO_SIZE in enumeration order and taking
	/// position n as stage n. Sizes 100, 50 and 50 with one stage done and the current one at 40%
	/// give stage = 100 + 50*0.4 = 120 over a total of 200, so 60%.
	/// </summary>
	public static float GetTotalDownloadProcess()
	{
		
		SeparaterDownloader ins = instance;
		
		if(ins == null ) return 0;
		
		int completedStage = GetCurrentCompletedStage();
		
		Dictionary<string, string> fileSize = instance.FILE_TO_SIZE;
		
		int curIndex=0;
		
		float totalSizeUseFloat = 0.0f;
		float stage= 0.0f;
		foreach(KeyValuePair<string, string> p in fileSize)
		{
			curIndex++;
			
			totalSizeUseFloat+=float.Parse (p.Value);
			
			if(curIndex<=completedStage)
			{
				stage+=float.Parse(p.Value);
			}else if(curIndex==completedStage+1)
			{
				
				stage+=float.Parse(p.Value) * ins.currentDownloadProcess/100.0f;
				
			}
		}



		if(totalSizeUseFloat>0.0f)
		{
			return stage/totalSizeUseFloat*100.0f;
		}
		
		
		
		return 0.0f;
		
	}
	
	public static float GetFileSizeBySpgIndex(int spgIndex)
	{
		
		
		SeparaterDownloader ins = instance;
		
		if(ins == null ) return 0.0f;;
		
		Dictionary<string, string> fileSize = instance.FILE_TO_SIZE;
		
		if (fileSize == null)
			return 0.0f;
		
		// Index 3 looks up "spg_3"; a missing key or no instance gives 0.
		string spgName = "spg_"+spgIndex;
		
		if(fileSize.ContainsKey(spgName))
			return float.Parse(fileSize[spgName]);
		
		return 0.0f;
		
	}
	
	/// <summary>
	/// Adds up the sizes of packages without a download flag; extraction state is not counted.
	/// </summary>
	public static float GetRemainderDownloadSize()
	{
		
		
		SeparaterDownloader ins = instance;
		
		if(ins == null ) return 0.0f;;
		
		Dictionary<string, string> fileSize = instance.FILE_TO_SIZE;
		
		if (fileSize == null)
			return 0.0f;
		
		float ret = 0.0f;
		
		
		foreach(KeyValuePair<string, string> p in fileSize)
		{
			string flagName = ins.GetSpgDownloadFlagFileName(p.Key);
			if(!File.Exists(instance.SEP_PATH+ "/" + flagName))
			{
				ret+=float.Parse(p.Value);
			}
		}
		
		return ret;
	}
	
	/// <summary>
	/// One-based number of the stage in progress, e.g. 2 stages done gives 3.
	/// </summary>
	public static int GetCurrentDownloadStage()
	{
		
		return GetCurrentCompletedStage()+1;
		
		
	}
	
	public static bool IsDownloading()
	{
		if(instance==null) return false;
		
		return instance.isDownloading;
	}
	
	public static bool IsUnziping()
	{
		if(instance==null) return false;
		return instance.isUnZiping;
	}
	
	
	/// <summary>
	/// If the bundled config cannot be loaded, no remote request is made and downloadCfgSuccess
	/// stays false.
	/// </summary>
	public static void StartDownloadCfg(bool useLowQualitySpg)
	{	
		
		if (instance == null)
		{
			InitAndRun();
		}
		instance.useLowQualitySpg = useLowQualitySpg;
		if(instance.getCfg())
		{
			instance.download();
		}
		
		
	}
	
	
	/// <summary>
	/// Zero or negative means no limit and is stored as -1. The native call is made only while
	/// downloading, not unzipping, and when the argument differs from the old value; old -1 with
	/// argument 0 stores -1 yet still makes the call, sending -1.
	/// </summary>
	public static void SetDownloadSpeedLimit(int limitInKBS)
	{
		int oldLimitInKBS = speedLimitInKBS;
		
		if ( limitInKBS > 0 )
		{
			speedLimitInKBS = limitInKBS;
		}
		else
		{
			speedLimitInKBS = -1;
		}
		
		if ( IsDownloading() && !IsUnziping() && oldLimitInKBS != limitInKBS )
		{
			AndroidUtil.Current().Call("SetSpgDownloadLimit", speedLimitInKBS);
		}
	}
	
	public static void StartDownload()
	{
		
		// Preconditions: an instance, a downloaded config and a non-empty FILE_LIST; otherwise the
		// call returns quietly.
		if (instance == null || !instance.downloadCfgSuccess  || instance.CONFIG == null || instance.FILE_LIST == null || instance.FILE_LIST.Count < 1)
		{
			return;
		}
		
		if (IsAllSpgDownloadFinished())
		{
			StopDownload();
			return;
		}
		
		if (IsDownloading())
		{
			return;
		}
		
		// Set even while unzipping; unzip then sees IsDownloading and continues the chain itself.
		instance.isDownloading = true;
		
		if (!IsUnziping())
		{
			instance.StartDownloadNextStage();
		}
	}
	
	public static void StopDownload()
	{
		
		if (instance == null)
			return;
		
		WeltevelLogger.info(" === StopDownload isDownloading = false");
		
		
		// Cleared before the native stop, so completion handlers that check IsDownloading stop
		// chaining; the delegate is cached in pp.
		instance.isDownloading = false;
		
		
		if(pp==null)
		{
			pp = delegate{
				AndroidUtil.Current().Call("StopSpgDownload");};
		}
		
		Loom.DispatchToMainThread(pp, false, true);
	}
	
	static System.Threading.ThreadStart po;
	static ThreadDispatchDelegate pp;
	
	public static void DeleteAllSpgFilesAndFlag()
	{
		
		WeltevelLogger.info("=== DeleteAllSpgFilesAndFlag");
		
		if (!GameMain.UseSepPakage)
			return;

		if (instance == null)
			return;
		
		// Guards against overlapping wipes; DelayDelet clears the flag once the files are gone.
		if(instance.deleleAppSpgFlag) return;
		
		instance.deleleAppSpgFlag =true;
		
		if(IsDownloading())
		{
			StopDownload();
		}
		
		instance.currentDownloadProcess =0.0f;
		
		
		instance.StartCoroutine(instance.DelayDelet());
		
	}
	
	bool deleleAppSpgFlag =false;
	/// <summary>
	/// Waits 2 seconds, then polls every second until no hash or unzip is running, deletes the
	/// packages and flags and the extracted StreamingAssets folder through Loom, and restarts the
	/// download on the main thread.
	/// </summary>
	IEnumerator DelayDelet()
	{
		
		
		
		yield return new WaitForSeconds(2);
		
		while(IsUnziping())
		{
			yield return  new WaitForSeconds(1);
		}
		
		
		
		Loom.StartSingleThread (
			
			delegate{
				
				if(FILE_LIST!=null)
				{
					// Names are built as "spg_1" to "spg_9", not taken from FILE_LIST entries.
					for(int i=1;i<10;i++)
					{
						string spgName = "spg_"+i;
						string spgFlagFileName=PathTools.SeparatAssetsRoot+ "/" +GetSpgDownloadFlagFileName(spgName);
						string zipFlagFileName=PathTools.SeparatAssetsRoot+ "/" +GetSpgZipedFlagFileName(spgName);
						
						
						if(System.IO.File.Exists(spgFlagFileName))
						{
							System.IO.File.Delete(spgFlagFileName);
						}
						
						if(System.IO.File.Exists(zipFlagFileName))
						{
							System.IO.File.Delete(zipFlagFileName);
						}						
						if(System.IO.File.Exists(PathTools.SeparatAssetsRoot+ "/" + spgName ))
						{
							System.IO.File.Delete(PathTools.SeparatAssetsRoot+ "/" + spgName);
						}
						
						
					}
					
					if(Directory.Exists(PathTools.SeparatAssetsRoot+ "/" +"StreamingAssets")
					   )
					{
						Directory.Delete(PathTools.SeparatAssetsRoot+ "/" +"StreamingAssets",true);
					}
				}
				
				
				// Cleared before the restart is dispatched, so the completion handlers may chain
				// again.
				deleleAppSpgFlag = false;
				Loom.DispatchToMainThread(new ThreadDispatchDelegate(delegate{
					
					StartDownload();
				}), false, true);
				
				
			},System.Threading.ThreadPriority.Normal,true);
		
		
		
	}
	
	/// <summary>
	/// Works on FILE_LIST[completed stage]. Without a download flag it builds the URL and asks the
	/// native side to download, using the speed-limited call when a limit is set; with a download
	/// flag but no zip flag it unzips. Each path leads back here through its completion handler.
	/// </summary>
	public void StartDownloadNextStage()
	{
		
		WeltevelLogger.info("StartDownloadNextStage");
		
		RefreshCompletedStage();
		if (!HasNextSpg())
		{
			StopDownload();
			return;
		}
		
		
		
		int cs = GetCurrentCompletedStage();
		
		
		string spgFileName = FILE_LIST [cs];
		string spgFlagFileName=GetSpgDownloadFlagFileName(spgFileName);
		string zipFlagFileName= GetSpgZipedFlagFileName(spgFileName);
		
		
		if(!System.IO.File.Exists(SEP_PATH + "/" +spgFlagFileName))
		{
			string downloadURL;
			
			// The low-quality base URL is used only when it was requested and the config has that
			// key.
			if (useLowQualitySpg && CONFIG.ContainsKey (LOW_QUALITY_URL_KEY))
			{
				downloadURL = CONFIG[LOW_QUALITY_URL_KEY] + spgFileName;
			}
			else
			{
				downloadURL = CONFIG[URL_KEY] + spgFileName;
			}
			
			
			WeltevelLogger.info("=== HttpDownloadForSpg == " + downloadURL);
			currentDownloadProcess = 0.0f;
			
			Loom.DispatchToMainThread(new ThreadDispatchDelegate( delegate(){
				AndroidUtil.Current ().Call("SetSpgDownloadThreadPriority", downloadPriority);
					if ( speedLimitInKBS > 0 )
					{
						AndroidUtil.Current().Call(
							"HttpDownloadForSpgLimitSpeed",
							"GameMain",
							"OnAndroidDonwloadProcessHandler",
							"OnAndroidDownloadCompleteHandler",
							SEP_PATH + "/" + spgFileName,
							downloadURL,
							speedLimitInKBS);
					}
					else
					{
						AndroidUtil.Current().Call(
							"HttpDownloadForSpg",
							"GameMain",
							"OnAndroidDonwloadProcessHandler",
							"OnAndroidDownloadCompleteHandler",
							SEP_PATH + "/" + spgFileName,
							downloadURL);
					}


			}), false, true);		
		}else
		{
			// The archive has been checked but not extracted yet; unzip continues the chain when
			// it finishes.
			if (!System.IO.File.Exists(PathTools.SeparatAssetsRoot+ "/" +zipFlagFileName))
			{
				unzip();
			}
		}
	}
	
	public void OnIOSDownLoadProgressHandler(string byteLenStr)
	{
		long sizeInB =0;
		
		// Bytes become whole megabytes by integer division: 25,600,000 becomes 25, and against a
		// size of "50" that gives 50%, so progress moves in 1 MB steps.
		if(Int64.TryParse(byteLenStr, out sizeInB))
		{
			sizeInB= sizeInB/1000/1000;
			
			string cfn = FILE_LIST[GetCurrentCompletedStage()];
			string fSize = FILE_TO_SIZE[cfn];
			float sizeHasMB = float.Parse(fSize);
			currentDownloadProcess= 1.0f * sizeInB  /  sizeHasMB *100;
		}
	}
	
	public void OnIOSDownloadCompleteHandler(string successStr)
	{
		WeltevelLogger.info("=== OnIOSDownloadCompleteHandler = "+successStr);

		bool success= false;
		long resultFlag = 0;
	
		if(!string.IsNullOrEmpty(successStr))
		{
			
			// On this path success is the number 1, not the string "true".
			if ( Int64.TryParse(successStr, out resultFlag) && resultFlag == 1)
			{
				success = true;
			}
		}
		
		
		
		Loom.StartSingleThread(
			delegate
			{
				int cs = GetCurrentCompletedStage();
				string spgFileName = FILE_LIST [cs];
				
				string spgFlagFileName = GetSpgDownloadFlagFileName(spgFileName);
				
				// A failed MD5 deletes the archive without writing a flag, so the next
				// StartDownloadNextStage requests the same file again.
				if(success)
				{
					if (!IsEffectSpgFile(spgFileName))
					{
						if(System.IO.File.Exists(PathTools.SeparatAssetsRoot + "/" + spgFileName))
						{
							System.IO.File.Delete(PathTools.SeparatAssetsRoot+ "/" + spgFileName);
						}
					}
					else
					{
						currentDownloadProcess= 100.0f;	        	 	
						
						WeltevelLogger.info("Down load " +spgFileName + " success!!!");
						System.IO.File.WriteAllText(PathTools.SeparatAssetsRoot+ "/" +spgFlagFileName,String.Empty);
					}
					
					// Chaining stops if downloading was stopped or a wipe is pending.
					if(IsDownloading() && !deleleAppSpgFlag)
					{
						Loom.DispatchToMainThread(new ThreadDispatchDelegate( delegate(){
							
							WeltevelLogger.info("OnIOSDownloadCompleteHandler 1");
							StartDownloadNextStage();
						}), false, true);
					}
					
				}
				else
				{
					if(IsDownloading())
					{
						if(System.IO.File.Exists(PathTools.SeparatAssetsRoot + "/" + spgFileName))
						{
							System.IO.File.Delete(PathTools.SeparatAssetsRoot+ "/" + spgFileName);
						}

						if(!deleleAppSpgFlag)
						{
							Loom.DispatchToMainThread(new ThreadDispatchDelegate( delegate(){

								WeltevelLogger.info("OnIOSDownloadCompleteHandler 2");
								StartDownloadNextStage();
							}), false, true);
						}
					}
				}
			},System.Threading.ThreadPriority.Normal,true);
		
		
	}
	
	public void OnAndroidDonwloadProcessHandler(string bytesStr)
	{
		int sizeInB =0;
		
		if(Int32.TryParse(bytesStr, out sizeInB))
		{
			// Same whole-megabyte conversion as the iOS handler, but parsed as a 32-bit integer.
			sizeInB= sizeInB/1000/1000;
			
			string cfn = FILE_LIST[GetCurrentCompletedStage()];
			string fSize = FILE_TO_SIZE[cfn];
			float sizeHasMB = float.Parse(fSize);
			
			currentDownloadProcess= 1.0f * sizeInB  /  sizeHasMB *100;
		}
		
	}
	
	public void OnAndroidDownloadCompleteHandler(string successStr)
	{
		Loom.StartSingleThread(
			delegate
			{
				int cs= GetCurrentCompletedStage();
				string spgFileName = FILE_LIST[cs];
				
				string spgFlagFileName=GetSpgDownloadFlagFileName(spgFileName);
				
				// Success is the exact string "true"; after a successful download, only
				// IsDownloading gates the next stage.
				if(successStr != null && successStr.Equals("true"))
				{
					
					
					
					if (!IsEffectSpgFile(spgFileName) )
					{	
						if(System.IO.File.Exists(PathTools.SeparatAssetsRoot + "/" +  spgFileName))
						{
							WeltevelLogger.info("MD5Error DeleteFile" + spgFileName);
							System.IO.File.Delete(PathTools.SeparatAssetsRoot+ "/" + spgFileName);
						}
					}else
					{
						currentDownloadProcess= 100.0f;	        	 	
						
						WeltevelLogger.info("Down load " +spgFileName + " success!!!");
						System.IO.File.WriteAllText(PathTools.SeparatAssetsRoot+ "/" +spgFlagFileName,String.Empty);
						
					}
					if(IsDownloading())
					{
						Loom.DispatchToMainThread(new ThreadDispatchDelegate( delegate(){
							
							StartDownloadNextStage();
						}), false, true);
					}
					
				}else
				{
					if(IsDownloading())
					{
						WeltevelLogger.info("OnAndroidDownloadCompleteHandler downlaodFalse " + spgFileName);
						
						if(System.IO.File.Exists(PathTools.SeparatAssetsRoot + "/" +spgFileName))
						{
							WeltevelLogger.info("DownlaodFalse DeleteFile" + spgFileName);
							System.IO.File.Delete(PathTools.SeparatAssetsRoot+ "/" + spgFileName);
						}
						
						if (deleleAppSpgFlag == false)
						{
							// Waits a second before retrying the same stage, so failures do not
							// retry back to back.
							System.Threading.Thread.Sleep(1000);
							
							Loom.DispatchToMainThread(new ThreadDispatchDelegate( delegate(){
								
								StartDownloadNextStage();
							}), false, true);
						}
						
						
						
					}
				}
			},System.Threading.ThreadPriority.Normal,true);
		
		
	}
	
	/// <summary>
	/// With split packages off, every stage counts as done; otherwise the first index missing
	/// either flag wins. spg_1 with both flags and spg_2 with only its download flag gives 1.
	/// </summary>
	private void RefreshCompletedStage()
	{
		if (!GameMain.UseSepPakage && FILE_LIST != null )
		{
			currentCompletedStage = FILE_LIST.Count;
			return;
		}

		for (int i=0; i<FILE_LIST.Count; i++)
		{
			string spgName = FILE_LIST[i];
			
			if (!System.IO.File.Exists(SEP_PATH + "/" + GetSpgDownloadFlagFileName(spgName)))
			{
				currentCompletedStage = i;
				return;
			}
			if(!System.IO.File.Exists(PathTools.SeparatAssetsRoot+ "/" + GetSpgZipedFlagFileName(spgName)))
			{
				currentCompletedStage = i;
				return;
			}
		}
		
		currentCompletedStage = FILE_LIST.Count;
	}
	
	/// <summary>
	/// Returns the stored value without reading disk; callers needing fresh state call
	/// RefreshCompletedStage first. It gives 0 without an instance.
	/// </summary>
	public static int GetCurrentCompletedStage()
	{
		if (instance != null)
		{

			if (!GameMain.UseSepPakage && instance.FILE_LIST != null)
			{
				return instance.FILE_LIST.Count;
			}

			return instance.currentCompletedStage;
		}
		else
		{
			return 0;
		}
	}
	
	private int GetTotalSpgStage()
	{
		// Returning 1 for a missing list keeps IsAllSpgDownloadFinished false while no stage has
		// completed.
		if (FILE_LIST == null)
			return 1;
		
		return FILE_LIST.Count;
	}
	
	private bool HasNextSpg()
	{
		int cs = GetCurrentCompletedStage();
		
		
		if(cs == FILE_LIST.Count )
			return false;
		
		return true;
	}
	
	
	
	/// <summary>
	/// Returns false if the file is missing, has no MD5 entry, or its hash differs. isUnZiping is
	/// set during hashing so StartDownload and DelayDelet wait for it.
	/// </summary>
	private bool IsEffectSpgFile(string zipFileName)
	{
		
		isUnZiping = false;
		
		
		
		string fileName = SEP_PATH+ "/" + zipFileName;
		if(!System.IO.File.Exists(fileName))
		{
			return false;
		}
		
		string zipMd5=string.Empty;
		
		isUnZiping = true;
		zipMd5 = MD5Creater.Md5Hash(System.IO.File.OpenRead(fileName));
		isUnZiping = false;
		
		
		if(!FILE_TO_MD5.ContainsKey(zipFileName))
		{
			return false;
		}
		
		if(zipMd5.Equals( FILE_TO_MD5[zipFileName]))
		{
			
			return true;
		}else
		{
			WeltevelLogger.info("==== spg MD5 failed spg = "+zipFileName+ " MD5 = " + zipMd5 );
			return false;
		}
	}
	
	void unzip()
	{
		
		// Extracts the current stage's archive into SeparatAssetsRoot, writes the zip flag after
		// UnZip returns, then deletes the archive; if downloading is still on, the next stage is
		// requested on the main thread.
		Loom.StartSingleThread (
			
			delegate{
				int cs = GetCurrentCompletedStage();
				string spgFileName = FILE_LIST[cs];
				
				string flagFileName=GetSpgZipedFlagFileName(spgFileName);
				
				isUnZiping = false;
				if(System.IO.File.Exists(PathTools.SeparatAssetsRoot+ "/" + spgFileName ))
				{
					
					isUnZiping = true;
					WeltevelLogger.info("==== unzip start " + spgFileName);
					ZipHelper.UnZip(PathTools.SeparatAssetsRoot+ "/" + spgFileName,
					                PathTools.SeparatAssetsRoot+ "/", true);
					
					System.IO.File.WriteAllText(PathTools.SeparatAssetsRoot+ "/"+flagFileName, String.Empty );
					
					if(System.IO.File.Exists(PathTools.SeparatAssetsRoot+ "/" + spgFileName ))
					{
						System.IO.File.Delete(PathTools.SeparatAssetsRoot+ "/" + spgFileName);
						WeltevelLogger.info("== zip success DeleteFile " + spgFileName);
					}
					
					isUnZiping = false;
				}
				
				if(IsDownloading())
				{
					Loom.DispatchToMainThread(new ThreadDispatchDelegate( delegate(){
						
						
						StartDownloadNextStage();
					}), false, true);
					
				}
				WeltevelLogger.info("unzip end");
			},System.Threading.ThreadPriority.Normal,true);
	}
	
}
