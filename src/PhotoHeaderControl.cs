/*
 * Lets Lua pick or shoot a photo, show it and upload it, and loads remote pictures for display. A
 * chosen image arrives through LoadTexture (Windows dialog) or ShowPhotoPlus (base64); its bytes
 * are cached in PhotoCutDict under a time-based key, and a sprite plus that key go to the Lua
 * callback stored by GetPhotoAndCutByType. UpLoadCutPhotoByID then stores those bytes and the
 * callback in fields and starts a Loom worker thread, whose answer returns through SetImageByUrl
 * and SetUploadResult on the main thread. Upload settings, upload ID and callback names are
 * static, so every instance shares them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using System.Security.Cryptography;
using System.Threading;
using System.Collections;
using TalnoRa;
using Garvavik.Threading;
using PhotoControlNs;



public class PhotoHeaderControl : MonoBehaviour
{
    //上传任务
    private static string m_strUploadID = string.Empty;
    /// <summary>
    /// Read by SetImageByUrl on the worker thread once the upload returns, so it must be set before
    /// the thread starts.
    /// </summary>
    private static string m_strUploadCallBackFun = string.Empty;

    //图片缓冲字典
    private Dictionary<string, byte[]> PhotoCutDict = new Dictionary<string, byte[]>();

    //显示图片回调字符串
    private static string m_strShowPhotoCallBackFun = string.Empty;

    /// <summary>
    /// These three are used until SetUploadInfo replaces all of them; being static, a change made
    /// through one instance applies to every instance.
    /// </summary>
    private static string UpLoadUrl = "http://upload.example/index.php?r=api/upload";
    private static string UpLoad_APPID = "YOUR_APP_ID";
    private static string UpLoad_APPKEY = "YOUR_APP_KEY";

    private int m_nCurDownloadCount;
    private List<PhotoTaskClass> DownLoadTaskList = new List<PhotoTaskClass>();
    private int m_nMaxDownloadCount = 1;

    /// <summary>
    /// Handle to the upload worker. A still-running one is aborted before a new one is started.
    /// </summary>
    private System.Threading.Thread photoThreadUpLoad = null;


    /// <summary>
    /// Holds a reference to the same array that PhotoCutDict holds, not a copy; StartUpPicThread
    /// reads it from the worker thread.
    /// </summary>
    private byte[] m_bytesPhoto;
    /// <summary>
    /// Empty until Start runs. File paths are built as savePath + "/" + name, so a call made
    /// earlier yields a root path such as "/a.jpg".
    /// </summary>
    private string savePath = string.Empty;

    private string m_strRoleID = string.Empty;

    /// <summary>
    /// Target size for cutting and decoding, 300 by 300 until SetPhotoHAndW or GetPhotoAndCutByType
    /// changes it.
    /// </summary>
    private int m_nBigPhotoHeight = 300;
    private int m_nBigPhotoWidth = 300;

    string getSavePathHead()
    {
        return PathTools.GetPersistentDataPath() + "/Pic";
    }

    private string strResult = string.Empty;

    /// <summary>
    /// Deletes the Pic folder with everything in it and then recreates it empty, so files cached by
    /// ShowUrlBySmallImageThread last only until the next Start.
    /// </summary>
    private void Start()
    {
        System.IO.DirectoryInfo searchFiles = new DirectoryInfo(getSavePathHead());
        if (searchFiles.Exists)
        {
            searchFiles.Delete(true);
        }
        DirectoryInfo searchdir = new DirectoryInfo(getSavePathHead());

        searchdir.Create();
        savePath = getSavePathHead();
    }

    /// <summary>
    /// 设置要剪切的大小
    /// </summary>
    /// <param name="bigPhotoHeight"></param>
    /// <param name="bigPhotoWidth"></param>
    public void SetPhotoHAndW(int bigPhotoHeight, int bigPhotoWidth)
    {
        m_nBigPhotoHeight = bigPhotoHeight;
        m_nBigPhotoWidth = bigPhotoWidth;
    }

    /// <summary>
    /// 设置上传信息
    /// </summary>
    /// <param name="upLoadUrl">上传地址</param>
    /// <param name="uploadAPPID">上传APP</param>
    /// <param name="uploadAPPKey">上传APPKEY</param>
    public void SetUploadInfo(string upLoadUrl,string uploadAPPID,string uploadAPPKey)
    {
        // If any of the three values is null or empty, nothing changes, so the settings are never
        // partly updated.
        if (string.IsNullOrEmpty(upLoadUrl))
        {
            return;
        }
        if (string.IsNullOrEmpty(uploadAPPID))
        {
            return;
        }
        if (string.IsNullOrEmpty(uploadAPPKey))
        {
            return;
        }
        UpLoadUrl = upLoadUrl;
        UpLoad_APPID = uploadAPPID;
        UpLoad_APPKEY = uploadAPPKey;
    }

    /// <summary>
    /// 获取上传地址
    /// </summary>
    /// <returns></returns>
    private string GetUpLoadUrl()
    {
        return UpLoadUrl;
    }

    /// <summary>
    /// 获取上传的APPID
    /// </summary>
    /// <returns></returns>
    private string GetUploadAPPID()
    {
        return UpLoad_APPID;
    }

    /// <summary>
    /// 获取上传的APPKEY
    /// </summary>
    /// <returns></returns>
    private string GetUpLoadAPPKEY()
    {
        return UpLoad_APPKEY;
    }

    /// <summary>
    /// 设置上图片传扩展信息
    /// </summary>
    /// <param name="roleID">玩家Tag</param>
    private void SetUploadRoleID(string roleID)
    {
        m_strRoleID = roleID;
    }

    /// <summary>
    /// 获取上传图片扩展信息
    /// </summary>
    /// <returns></returns>
    private string GetUpLoadRoleID()
    {
        return m_strRoleID;
    }

    private void SetUploadPhotoBytes(byte[] photodata)
    {
        m_bytesPhoto = photodata;
    }

    private byte[] GetUploadPhotoBytes()
    {
        return m_bytesPhoto;
    }

    public void SetMaxDownloadCount(int maxCount)
    {
        m_nMaxDownloadCount = maxCount;
    }

    private int GetMaxDownloadCount()
    {
        return m_nMaxDownloadCount;
    }

    private int GetCurDownloadCount()
    {
        return m_nCurDownloadCount;
    }

    /// <summary>
    /// Returns the count before the increment: with a count of 0 it returns 0 and leaves 1.
    /// </summary>
    private int AddCurDownloadCount()
    {
        return m_nCurDownloadCount++;
    }

    /// <summary>
    /// Also returns the count before the change: with a count of 1 it returns 1 and leaves 0.
    /// </summary>
    private int SubCurDownloadCount()
    {
        return m_nCurDownloadCount--;
    }

    private void SetUploadID(string uploadID)
    {
        m_strUploadID = uploadID;
    }

    private string GetUploadID()
    {
        return m_strUploadID;
    }

    private void SetUploadCallBackFun(string uploadCBFun)
    {
        m_strUploadCallBackFun = uploadCBFun;
    }

    private string GetUploadCallBackFun()
    {
        return m_strUploadCallBackFun;
    }


    private void SetShowPhotoCallBackFun(string showCBFun)
    {
        m_strShowPhotoCallBackFun = showCBFun;
    }

    private string GetShowPhotoCallBackFun()
    {
        return m_strShowPhotoCallBackFun;
    }

    /// <summary>
    /// The height and width replace the stored target size that LoadTexture and ShowPhotoPlus use.
    /// An index other than 0 or 1 opens nothing, but the size and callback are still stored.
    /// </summary>
    public void GetPhotoAndCutByType(int _typeIndex,bool isEdit,int height,int width,int compress,string callBackFun)
    {
        m_nBigPhotoHeight = height;
        m_nBigPhotoWidth = width;
        SetShowPhotoCallBackFun(callBackFun);

        if (_typeIndex == 0)
        {
            PlatformManager.OpenCameraPlus(isEdit, height, width, compress);
        }
        else if (_typeIndex == 1)
        {
            PlatformManager.OpenPickPlus(isEdit, height, width, compress);
        }
    }

    [NoToLua]
    public void OpenWindowsPick()
    {
        OpenFileName openfilename = new OpenFileName();
        // The Windows open-file dialog requires structSize to hold the marshalled size of the
        // structure.
        openfilename.structSize = System.Runtime.InteropServices.Marshal.SizeOf(openfilename);
        // Buffer of 256 characters for the chosen path; maxFile tells the dialog that capacity.
        // The title buffer below works the same way with 64 characters.
        openfilename.file = new string(new char[256]);
        openfilename.maxFile = openfilename.file.Length;
        openfilename.fileTitle = new string(new char[64]);
        openfilename.maxFileTitle = openfilename.fileTitle.Length;
        openfilename.initialDir = Application.dataPath;
        openfilename.title = "Open Project";
        // In a Windows dialog filter, "\0" separates the text shown to the user from the pattern
        // list that follows it.
        openfilename.filter = "图片文件(*.jpg*.png)\0*.jpg;*.png";
        openfilename.defExt = "JPG";//显示文件的类型
        //注意 一下项目不一定要全选 但是0x00000008项不要缺少
        openfilename.flags = 0x00080000 | 0x00001000 | 0x00000800 | 0x00000200 | 0x00000008;//OFN_EXPLORER|OFN_FILEMUSTEXIST|OFN_PATHMUSTEXIST| OFN_ALLOWMULTISELECT|OFN_NOCHANGEDIR

        try
        {
            // Only a true return, meaning a file was chosen, starts the load.
            if (WindowDll.GetOpenFileName(openfilename))
            {
                string name = string.Empty;
                name = "file://" + openfilename.file;
                StartCoroutine(LoadTexture(name));
            }
        }
        catch (System.Exception ex)
        {
            Debugger.Log("选择图片出错：" + ex.ToString());
        }
    }

    private IEnumerator LoadTexture(string name)
    {
        string path = name;
        WWW www = new WWW(path);
        // Yields once per frame until the read has finished.
        while (!www.isDone)
        {
            yield return null;
        }

        Texture2D txt = www.texture;

        int width = txt.width;
        int height = txt.height;
        int newHeight = 0;
        int newWidth = 0;

        PhotoUtil.GetCutSize(m_nBigPhotoHeight, m_nBigPhotoWidth, height, width, ref newHeight, ref newWidth);

        string key = System.DateTime.Now.ToFileTime().ToString();

        // Clearing before the insert keeps only the newest photo. An older key passed to
        // UpLoadCutPhotoByID is no longer found and reports result 0.
        PhotoCutDict.Clear();
        // Caches the file's raw bytes rather than the texture, so an upload sends the file as it
        // was read.
        PhotoCutDict[key] = www.bytes;

        Sprite sprite = Sprite.Create(txt, new UnityEngine.Rect(0, 0, txt.width, txt.height), new Vector2(0.5f, 0.5f));
        // The Lua callback receives the height before the width, followed by the key that
        // UpLoadCutPhotoByID expects.
        LuaScriptMgr.Instance.CallLuaFunction(GetShowPhotoCallBackFun(), new object[] { sprite, txt.height, txt.width, key });
    }

    /// <summary>
    /// 按照ID上传
    /// </summary>
    /// <param name="callbackFun">回调函数</param>
    /// <param name="ID">图片命名(字典查找key)</param>
    public bool UpLoadCutPhotoByID(string ID, string roleID, string callbackFun)
    {
        // The ID and callback go into static fields once the ID is found. A later upload
        // overwrites them, so SetImageByUrl reports under the latest upload's ID. A missing ID
        // returns false and reports result 0 at once.
        if (PhotoCutDict.ContainsKey(ID))
        {
            SetUploadID(ID);
            SetUploadCallBackFun(callbackFun);
            byte[] photoBytes = PhotoCutDict[ID];
            SetUploadPhotoBytes(photoBytes);
            SetUploadRoleID(roleID);

            if (photoThreadUpLoad != null && photoThreadUpLoad.IsAlive)
            {
                photoThreadUpLoad.Abort();
                photoThreadUpLoad = null;
            }
            photoThreadUpLoad = Loom.StartSingleThread(new ThreadStart(StartUpPicThread), System.Threading.ThreadPriority.Normal, true);
        }
        else
        {
            SetUploadResult(callbackFun, ID, 0, string.Empty);
            return false;
        }
        return true;
    }

    /// <summary>
    /// 显示网络图片，首先下载到本地，然后读取到内存，进行显示，缓存机制
    /// </summary>
    /// <param name="url">图片网络地址</param>
    public void ShowUrlBySmallImageThread(string url)
    {
        string _url = url;

        //截取本地帐号路径
        int first = _url.LastIndexOf("/");
        int length = _url.Length - 1 - first;
        string ur_ = _url.Substring(first + 1, length);

        string filePath = savePath + "/" + ur_;
        //显示图片
        if (System.IO.File.Exists(filePath))
        {
            // LoadPicByUrlBySmallImage starts a coroutine, which Unity allows only on the main
            // thread, so the call is dispatched through Loom.
            Loom.DispatchToMainThread(() =>
            {
                LoadPicByUrlBySmallImage(url, filePath);
            });
        }
        else
        {
            // CreateNew leaves an empty placeholder file. It is reached only when the file does
            // not exist, because CreateNew throws if the file is already there.
            FileStream stream = new FileStream(filePath, FileMode.CreateNew);
            stream.Close();
            Loom.DispatchToMainThread(() =>
            {
                LoadPicByUrlBySmallImage(url, filePath);
            });
        }
    }

    //加载读取url本地图片
    public void LoadPicByUrlBySmallImage(string cloudUrl, string _url)
    {
        string name = string.Empty;
        name = "file://" + _url;
        StartCoroutine(LoadTextureBySmallImage(cloudUrl, name));
    }
    private IEnumerator LoadTextureBySmallImage(string cloudUrl, string name)
    {
        string path = cloudUrl;
        WWW www = new WWW(path);
        while (!www.isDone)
        {
            yield return null;
        }
        Texture2D txt = www.texture;
        // Lua gets the URL as the key for the texture, and the local reference is then dropped.
        LuaScriptMgr.Instance.CallLuaFunction("PhotoManager.CallBack", new object[] { cloudUrl, txt });
        txt = null;
    }

    /// <summary>
    /// 下载图片
    /// </summary>
    /// <param name="callBack">传入回调参数</param>
    public void LoadPhotoByUrl(int photoType, string url, string endStr, int taskID, string ext, string callBackFun, 
        TextureFormat iosFormat,TextureFormat androidFormat)
    {
        PhotoTaskClass photoTask = new PhotoTaskClass(photoType, url, endStr, taskID, ext, callBackFun);

        PhotoPoolMgr.Instance.GetPhotoSprite(url + endStr, photoType, (Sprite sp) =>
        {
            // A null sprite from the pool reports result 0, and any sprite reports result 1.
            if (sp == null)
                DownloadPhotoCallBackToLua(photoTask, 0, sp);
            else
                DownloadPhotoCallBackToLua(photoTask, 1, sp);
        },iosFormat,androidFormat);
    }


    /// <summary>
    /// 将base64图片值转换为Texture  jpg转base64
    /// </summary>
    /// <param name="base64">base64编码</param>
    /// <returns></returns>
    public void ShowPhotoPlus(string base64)
    {
        int targetHeight = m_nBigPhotoHeight;
        int targetWidth = m_nBigPhotoWidth;

        byte[] data = Convert.FromBase64String(base64);
        base64 = string.Empty;
        // LoadImage resizes the texture to the decoded image, so the sprite and the sizes sent to
        // Lua are the image's own, not the target size.
        Texture2D t = PhotoUtil.BttetoPicByByte(data, targetWidth, targetHeight);

        string key = System.DateTime.Now.ToFileTime().ToString();

        // As in LoadTexture, only this newest photo stays cached, here as the decoded bytes.
        PhotoCutDict.Clear();
        PhotoCutDict[key] = data;

        Sprite sprite = Sprite.Create(t, new UnityEngine.Rect(0, 0, t.width, t.height), new Vector2(0.5f, 0.5f));

        LuaScriptMgr.Instance.CallLuaFunction(GetShowPhotoCallBackFun(), new object[] { sprite, t.height, t.width, key });
    }

    /// <summary>
    /// Uploads the picture to the upload address with the app id, the role id and their sign, and
    /// returns what the server answers: the picture's cloud address, or "" on failure.
    /// </summary>
    public string PutFileV3(string fileName, byte[] fileBytes, string file)
    {
        // The sign is recomputed for each upload from the current static app ID and key and the
        // role ID set by UpLoadCutPhotoByID.
        string sign = UploadSign(GetUploadAPPID(), GetUpLoadRoleID(), GetUpLoadAPPKEY());
        return UFileCSharpSDK.Proxy.PutFileV3(GetUpLoadUrl(), GetUploadAPPID(), sign, GetUpLoadRoleID(), file, fileBytes);
    }

    /// <summary>The upload's sign: MD5 of app id, role id and app key, in lower-case hex.</summary>
    [NoToLua]
    public static string UploadSign(string appId, string roleId, string appKey)
    {
        using (MD5 md5 = MD5.Create())
        {
            byte[] hash = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(appId + roleId + appKey));
            return BitConverter.ToString(hash).Replace("-", string.Empty).ToLowerInvariant();
        }
    }

    public static void RecycleSprite(Sprite sprite)
    {
        PhotoPoolMgr.Instance.RecycleSprite(sprite);
    }


    /// <summary>
    /// The URL handed to Lua is the one without endStr, and the arguments are in this fixed order:
    /// type, URL, task ID, ext, result, sprite.
    /// </summary>
    private void DownloadPhotoCallBackToLua(PhotoTaskClass photoTask, int result, Sprite sprite)
    {
        LuaScriptMgr.Instance.CallLuaFunction(photoTask.GetCallBackFun(), new object[] { photoTask.GetPhotoType(), 
        photoTask.GetDownLoadUrl(), photoTask.GetTaskID(), photoTask.GetExt(), result, sprite });
    }

    /// <summary>
    /// 图片上传结果回调
    /// </summary>
    /// <param name="callbackFun">回调方法</param>
    /// <param name="uploadID">本地唯一标识</param>
    /// <param name="resultID">结果码0:上传失败，2:上传成功</param>
    /// <param name="resultUrl">上传后图片云端地址</param>
    private void SetUploadResult(string callbackFun, string uploadID, int resultID, string resultUrl)
    {
        // Cached bytes are dropped only on success, so after a failure the same ID can be uploaded
        // again, as long as no newer photo has cleared the cache.
        if (resultID == 2)
        {
            if (PhotoCutDict.ContainsKey(uploadID))
                PhotoCutDict.Remove(uploadID);
        }
        // Called for both failure and success, so Lua hears about every upload that finds its ID.
        LuaScriptMgr.Instance.CallLuaFunction(callbackFun, new object[] { uploadID, resultID, resultUrl });
    }

    /// <summary>
    /// 上传图片执行线程函数
    /// </summary>
    public void StartUpPicThread()
    {
        // Runs on the Loom worker thread. With no cached bytes it returns without any callback.
        // Example name: a random "x4k2p9qz.m1a" becomes "x4k2p9qzm1a.jpg". The server's answer
        // goes to SetImageByUrl, which reports it to Lua on the main thread.
        byte[] photoBytes = GetUploadPhotoBytes();
        if (photoBytes == null)
        {
            return;
        }
        string fileName = Path.GetRandomFileName().Replace(".", string.Empty) + ".jpg";
        string file = string.Empty;
        SetImageByUrl(PutFileV3(fileName, photoBytes, file));
    }

    public void SetImageByUrl(string result)
    {
        // Read on the worker thread before dispatching, so the lambdas carry the values current
        // when the upload finished.
        string callBackFun = GetUploadCallBackFun();
        string uploadID = GetUploadID();

        // An empty answer is reported as 0 (failure); any other text is passed on as the cloud
        // address with 2 (success).
        if (result == string.Empty)
        {
            Loom.DispatchToMainThread(() =>
            {
                SetUploadResult(callBackFun, uploadID, 0, string.Empty);
            });
        }
        else
        {
            string KeyResult = result;
            Loom.DispatchToMainThread(() =>
            {
                SetUploadResult(callBackFun, uploadID, 2, KeyResult);
            });
        }
    }
		

}


/// <summary>
/// Pairs a key and type with a Unity object. Dispose destroys the object through
/// GameObject.Destroy, which Unity carries out at the end of the frame.
/// </summary>
public class PhotoResData
{
    private string m_strKey;
    private UnityEngine.Object m_SpPhoto;
    private int m_nType;

    public PhotoResData(string key, UnityEngine.Object sprite, int type)
    {
        m_strKey = key;
        m_SpPhoto = sprite;
        m_nType = type;
    }

    public string GetKey()
    {
        return m_strKey;
    }

    public UnityEngine.Object GetPhoto()
    {
        return m_SpPhoto;
    }

    public void Dispose()
    {
        GameObject.Destroy(m_SpPhoto);
    }

    public int GetPhotoType()
    {
        return m_nType;
    }

}



/// <summary>
/// Read-only record of one download request. It is built in LoadPhotoByUrl and read back in
/// DownloadPhotoCallBackToLua to build the Lua callback.
/// </summary>
public class PhotoTaskClass
{
    //下载图片url
    private string m_strDownloadUrl = string.Empty;
    //下载回调脚本
    private string m_strCallBackFun = string.Empty;
    //下载类型
    private int m_nPhotoType = 0;

    private string m_strEndStr = string.Empty;

    private int m_nTaskID = 0;

    private string m_strExt = string.Empty;

    public string GetExt()
    {
        return m_strExt;
    }

    public PhotoTaskClass(int photoType, string downloadUrl, string endStr, int taskID, string ext, string callBackFun)
    {
        m_nPhotoType = photoType;
        m_strDownloadUrl = downloadUrl;
        m_strCallBackFun = callBackFun;
        m_strEndStr = endStr;
        m_nTaskID = taskID;
        m_strExt = ext;
    }

    public int GetPhotoType()
    {
        return m_nPhotoType;
    }

    public string GetDownLoadUrl()
    {
        return m_strDownloadUrl;
    }

    public string GetCallBackFun()
    {
        return m_strCallBackFun;
    }

    public string GetEndStr()
    {
        return m_strEndStr;
    }

    public int GetTaskID()
    {
        return m_nTaskID;
    }

}

public class PhotoUtil
{
    public static Texture2D BttetoPic(string base64)
    {
        // The 600 by 400 size is only initial, because LoadImage resizes the texture to the
        // decoded image.
        Texture2D tex = new Texture2D(600, 400);
        byte[] arr = Convert.FromBase64String(base64);
        tex.LoadImage(arr);
        return tex;
    }

    /// <summary>
    /// 将byte[]转换为图片
    /// </summary>
    /// <param name="bytes">图片Byte</param>
    /// <returns></returns>
    public static Texture2D BttetoPicByByte(byte[] bytes)
    {
        Texture2D tex = new Texture2D(600, 400);
        tex.LoadImage(bytes);
        return tex;
    }

    public static Texture2D BttetoPicByByte(byte[] bytes, int width, int height)
    {
        Texture2D tex = new Texture2D(width, height);
        tex.LoadImage(bytes);
        return tex;
    }

    /// <summary>
    /// Shrinks, never enlarges, to fit inside the target while keeping the aspect ratio; the width
    /// is checked first, then the height. With a 300 by 300 target and height 1000, width 500: 500
    /// &gt; 300 gives scale 0.6 and height 600, which is still over 300, so scale becomes 300 /
    /// 1000 = 0.3. The result is height 300, width 150. An image already within the target keeps
    /// scale 1.
    /// </summary>
    [NoToLua]
    public static void GetCutSize(int targetHeight, int targetWidth, int curHeight, int curWidth, ref int newHeight, ref int newWidth)
    {
        //初始化
        int _targetHeight = targetHeight;
        int _targetWidth = targetWidth;
        int _curWidth = curWidth;
        int _curHeight = curHeight;
        //计算
        float _scaleNotFinal = 1f;
        if (_curWidth > _targetWidth)
        {
            _scaleNotFinal = (float)_targetWidth / (float)_curWidth;
        }
        newHeight = (int)(_curHeight * _scaleNotFinal);
        if (newHeight > _targetHeight)
        {
            _scaleNotFinal = (float)_targetHeight / (float)_curHeight;
        }

        newHeight = (int)(_curHeight * _scaleNotFinal);
        newWidth = (int)(_curWidth * _scaleNotFinal);
    }


}



//操作图片的类
public class UISetPhotoScript : MonoBehaviour
{
    /// <summary>
    /// Null until SetKey is called, and OnDestroy tells Lua only when a key was set.
    /// </summary>
    private string _key = null;

    public void SetKey(string key)
    {
        _key = key;
    }

    protected void OnDestroy()
    {
        UnityEngine.UI.Image image = GetComponent<UnityEngine.UI.Image>();
        // Lua is told only when a key exists and both ioo.gameMain and its uluaMgr are non-null;
        // otherwise destruction passes silently.
        if (_key != null && ioo.gameMain != null && ioo.gameMain.uluaMgr != null)
        {
            ioo.gameMain.uluaMgr.CallLuaFunction("PhotoManager.OnDestroyImageTransform", _key);
        }
    }

}
