/*
 * Keeps a downloaded announcement JSON file under the persistent data path and parses it into
 * AnnouncementData entries for readers. load stores the caller's handler and URL in static fields,
 * then has the Android side fetch either the whole file (when none exists locally) or a companion
 * digest file at the URL with "MD5" appended. downLoadMD5Handler compares that digest with an MD5
 * hash of the local file: a match reports success at once, a mismatch starts a full download to
 * the same path. downLoadCompleteHandler marks a successful download for first display and
 * forwards the result. A second load before the first finishes replaces the shared handler and
 * path.
 */
using UnityEngine;
using com.weltevel.utils;
using System.IO;
using UnityEngine.EventSystems;
using System;
using Garvavik.Threading;

/// <summary>
/// 获取公告数据
/// </summary>
public class AnnouncementGetter
{
    /// <summary>
    /// 第一次显示公告
    /// </summary>
    private static bool _firstShowAnnouncement = false;

    /// <summary>
    /// 第一次显示公告
    /// </summary>
    public static bool firstShowAnnouncement
    {
        get { return _firstShowAnnouncement; }
        set { _firstShowAnnouncement = value; }
    }


    /// <summary>
    /// 服务器公告数据
    /// </summary>
    public static AnnouncementData[] announcementData
    {
        get
        {
            string notifyDataStr = string.Empty;
            // A missing file leaves the string empty, which the parse below reads as null, so the
            // reader falls back to the single placeholder entry.
            if (File.Exists(TalnoRa.PathTools.GetPersistentDataPath() + "/notify"))
            {
                byte[] bytes = File.ReadAllBytes(TalnoRa.PathTools.GetPersistentDataPath() + "/notify");
                notifyDataStr = System.Text.UTF8Encoding.UTF8.GetString(bytes);
                
            }

            AnnouncementData[] returnData = null;
            try
            {
                // Malformed JSON throws here; the exception is logged and the reader still gets
                // the placeholder entry below.
                returnData = LitJson.JsonMapper.ToObject<AnnouncementData[]>(notifyDataStr);
                if (returnData != null) return returnData;
            }
            catch (System.Exception ex)
            {
                Debugger.Log(ex.ToString());
            }

            // The id of -1 marks "no announcement", so readers always receive a one-element array
            // rather than null.
            AnnouncementData noFeed = new AnnouncementData();
            noFeed.id = -1;
            return new AnnouncementData[] { noFeed};
            
        }
    }


    /// <summary>
    /// 与服务器交互下载公告文件
    /// </summary>
    private static DownLoadCompleteHandler _handler = null;
    private static string _path = null;
    public static void load(string path, DownLoadCompleteHandler handler)
    {
        try
        {
            _handler = handler;
            _path = path;
            // With no local copy there is nothing to hash, so the digest check is skipped and the
            // full file is requested directly.
            if (!File.Exists(TalnoRa.PathTools.GetPersistentDataPath() + "/notify"))
            {
                WeltevelLogger.info("Not any notify in local ,download a new notify");
                // The Android call is queued onto the main thread through Loom rather than made on
                // the calling thread.
                Loom.DispatchToMainThread(() =>
                {
                    AndroidUtil.Current().Call("HttpDownload", new object[]{
                      "GameMain",
                        "OnAnnouncementGetterDownloadProcess",
                        "OnAnnouncementGetterDownloadComplete",
                       TalnoRa.PathTools.GetPersistentDataPath() + "/notify",
                        path
                    });
                });

            }
            else
            {
                Loom.DispatchToMainThread(() =>
                {
                    // Same call shape as above, but it targets the digest file and names a
                    // different completion method.
                    AndroidUtil.Current().Call("HttpDownload", new object[]{
                      "GameMain",
                        "OnAnnouncementGetterDownloadProcess",
                        "OnAnnouncementGetterDownLoadMD5Handler",
                       TalnoRa.PathTools.GetPersistentDataPath() + "/notifyMD5",
                        path + "MD5"
                    });
                });
            }
        }
        catch (Exception e)
        {
            // Any exception while queuing the request is logged and reported to the stored handler
            // as a failure.
            Debug.Log(e);
            if (_handler != null)
                _handler(false);
        }
        

    }
    /// <summary>
    /// 公告文件下载完成后的非UI线程调用的方法
    /// </summary>
    /// <param name="success"></param>
    public static void downLoadCompleteHandler(bool success)
    {
        if (success)
        {
            // Only a successful download sets the flag; a failed one leaves its previous value
            // untouched.
            firstShowAnnouncement = true;
        }
        if (_handler != null)
            _handler(success);

        // Runs whether or not the download succeeded, after the handler has been called.
        PlatformManager.SetFileNotBackUp(TalnoRa.PathTools.GetPersistentDataPath() + "/notify");
        PlatformManager.SetFileNotBackUp(TalnoRa.PathTools.GetPersistentDataPath() + "/notifyMD5");
    }


    public static void downLoadMD5Handler(bool success)
    {
        if (success)
        {
            // Exact string comparison, so the digest file must hold only the hash text, in the
            // same letter case that Md5Hash returns.
            if (System.Text.UTF8Encoding.UTF8.GetString(File.ReadAllBytes(TalnoRa.PathTools.GetPersistentDataPath() + "/notifyMD5"))
                == MD5Creater.Md5Hash(File.ReadAllBytes(TalnoRa.PathTools.GetPersistentDataPath() + "/notify")))
            {
                if (_handler != null)
                {
                    _handler(true);
                }
            }
            else
            {
                if (pg == null)
                {
                    // The cached delegate reads the static _path each time it runs, so reusing it
                    // after a later load still downloads from that load's URL.
                    pg = () =>
                    {
                        AndroidUtil.Current().Call("HttpDownload", new object[]{
                      "GameMain",
                        "OnAnnouncementGetterDownloadProcess",
                        "OnAnnouncementGetterDownloadComplete",
                       TalnoRa.PathTools.GetPersistentDataPath() + "/notify",
                        _path
                    });
                    };
                }
                Loom.DispatchToMainThread(pg);
            }
        }
        else
        {
            // A failed digest download reports failure without trying the full file, leaving the
            // existing local copy in place.
            if (_handler != null)
            {
                _handler(false);
            }
        }
    }

    static ThreadDispatchDelegate pg;

    /// <summary>
    /// 加载公告
    /// </summary>
    public static void loadAnnuncement()
    {
        // Looks up the announcement URL in the version map and routes the result to
        // announcementHandler.
        AnnouncementGetter.load(AssetsUpdater.versionMap["announcementUrl"], new DownLoadCompleteHandler(announcementHandler));
    }

    /// <summary>
    /// 加载公告完成
    /// </summary>
    /// <param name="success"></param>
    [NoToLua]
    public static void announcementHandler(bool success)
    {
        // Hands the success flag to the Lua side as the single argument of
        // SystemSettingManager.SetUpdateData.
        ioo.gameMain.uluaMgr.CallLuaFunction("SystemSettingManager.SetUpdateData", new object[] { success });
    }

}
