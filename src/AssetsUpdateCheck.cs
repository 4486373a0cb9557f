/*
 * Decides whether a newer asset version is available online and reports the answer to the Lua
 * function LoginManager.CheckUpdate. CheckUpdate answers "no update" at once when update mode is
 * off; otherwise loadVer chooses the local version map and its digest, clears exported data that
 * is not newer than the bundled version, and requests the online digest. downloadVerMD5Handler
 * stops when the digests match and otherwise requests the full online version file, which
 * downloadVerHandler compares by number while reading the mandatory flag. Each handler result
 * either starts the next download or ends in CheckUpdateHandler. The steps share state only
 * through static fields, so the handlers depend on loadVer having run first.
 */
using System.IO;
using System.Text;
using com.weltevel.utils;
using UnityEngine;
using System;
using System.Collections.Generic;
using Garvavik.Threading;
using PathTools = TalnoRa.PathTools;

public class AssetsUpdateCheck : MonoBehaviour
{
    private static Dictionary<string, string> _currentVerMap;
    private static Dictionary<string, string> _onlineVerMap;

    private static string _currentVerMD5 = null;
    private static string _onLineVerMD5 = null;
    /// <summary>
    /// Starts true and changes only when an online version map carries the mandatory key; otherwise
    /// it keeps the value from an earlier check.
    /// </summary>
    private static bool _Mandatory = true;
    private static uint _currentVerNum = 0;
    private static uint _onLineNum = 0;

    //当前版本的url是不是走漫画相同的CND，只针对Android版
    private static bool _currentVerUrlNativeToOther;

    /// <summary>
    /// JSON keys read from the version maps.
    /// </summary>
    private static string VersionNumStr = "versionNum";

    private static string VersionSourceStr = "versionSource";

    private static string MandatoryStr = "mandatory";

    public static void CheckUpdate()
    {
        if (!GameMain.UseUpdateMode)
        {
            CheckUpdateHandler(false);
            return;
        }

        loadVer();
    }
   
    private static void loadVer()
    {
        bool flag = false;
        // A version file in the export folder, when present, takes precedence over the one bundled
        // in Resources.
        FileInfo file = new FileInfo(PathTools.ExportAssetsRoot + "/version");

        if (file.Exists)
        {
            _currentVerMap = LitJson.JsonMapper.ToObject<Dictionary<string, string>>(Encoding.UTF8.GetString(File.ReadAllBytes(file.FullName)));
            // The local digest is computed from the exported file's bytes, while the bundled path
            // below reads a precomputed digest text.
            _currentVerMD5 = MD5Creater.Md5Hash(File.OpenRead(file.FullName));
        }
        else
        {
            if (Directory.Exists(PathTools.ExportAssetsRoot))
            {
                // An export folder with no version file, no temp folder and no firstInstall.txt
                // marker is treated as leftover data and removed.
                if (!Directory.Exists(PathTools.ExportAssetsTemp) && !File.Exists(PathTools.ExportAssetsRoot + "/firstInstall.txt"))
                {
                    Directory.Delete(PathTools.ExportAssetsRoot, true);
                }
            }
            _currentVerMap = LitJson.JsonMapper.ToObject<Dictionary<string, string>>((Resources.Load("Config/version") as TextAsset).text);
            _currentVerMD5 = (Resources.Load("Config/versionMD5") as TextAsset).text;
            // Records that the bundled resources supplied the version, which the first-install
            // logic below depends on.
            flag = true;
        }

        PlatformManager.SetFileNotBackUp(PathTools.ExportAssetsRoot);

        // The bundled version number acts as a floor for the exported assets.
        string apkVersionCodeStr = LitJson.JsonMapper.ToObject<Dictionary<string, string>>((Resources.Load("Config/version") as TextAsset).text)[VersionNumStr];

        // When the bundled resources were used, both numbers come from the same resource and are
        // equal, so this branch always runs in that case; it also runs after installing an app
        // whose bundled version is equal to or newer than the exported one.
        if (AssetsVersion.create(_currentVerMap[VersionNumStr]).getNum() <= AssetsVersion.create(apkVersionCodeStr).getNum())
        { 

            try
            {
                // Cached DLL copies in the Android app files folder are deleted so they are not
                // used alongside the bundled version.
                string dllTempPath = "/data/data/" + Application.bundleIdentifier + "/files/temp.dll";
                string dllPath = "/data/data/" + Application.bundleIdentifier + "/files/Assembly-CSharp.dll";

                if (File.Exists(dllTempPath))
                {
                    File.Delete(dllTempPath);
                }
                if (File.Exists(dllPath))
                {
                    File.Delete(dllPath);
                }

                if (Directory.Exists(PathTools.ExportAssetsRoot))
                {
                    // The firstInstall.txt marker protects the export folder from this deletion.
                    if (File.Exists(PathTools.ExportAssetsRoot + "/firstInstall.txt") == false)
                    {
                        Directory.Delete(PathTools.ExportAssetsRoot, true);
                    }
                }
                if (flag)
                {
                    if (File.Exists(PathTools.ExportAssetsRoot + "/firstInstall.txt") == false)
                    {
                        // Only on a run that used the bundled version and found no marker: the app
                        // is flagged as a first run and the marker is created, so the folder
                        // survives these checks on the next launch.
                        GameMain.IsFirstRunApp = true;
                         
                        Directory.CreateDirectory(PathTools.ExportAssetsRoot);
                        FileStream stream = File.Create(PathTools.ExportAssetsRoot + "/firstInstall.txt");
                        stream.Close();
                    }
                }

                // Reloaded so the map and digest describe the bundled version even if an exported
                // version file was read above.
                _currentVerMap = LitJson.JsonMapper.ToObject<Dictionary<string, string>>((Resources.Load("Config/version") as TextAsset).text);
                _currentVerMD5 = (Resources.Load("Config/versionMD5") as TextAsset).text;
            }
            catch (System.Exception ex)
            {
                // An IO failure is only logged; the check continues with whichever map and digest
                // are currently loaded.
                WeltevelLogger.info(ex);
            }
        }

        _currentVerNum = AssetsVersion.create(_currentVerMap[VersionNumStr]).getNum();

        WeltevelLogger.info("currentVerMD5: " + _currentVerMD5);
        WeltevelLogger.info("current version:" + AssetsVersion.create(_currentVerNum));
        string tempVersionMD5Path = PathTools.ExportAssetsTemp + "/versionMD5ForCheck";

        // The digest is fetched from the current versionSource URL with "MD5" appended, into the
        // temp folder that CheckUpdateHandler later deletes.
        Loom.DispatchToMainThread(() =>
        {
            AndroidUtil.Current().Call("HttpDownload", new object[]{
                      "GameMain",
                        "OnAnnouncementGetterDownloadProcess",
                        "OnAssetsUpdateDownloadHandler",
                       tempVersionMD5Path,
                        _currentVerMap[VersionSourceStr]+"MD5"
                    });
        });

        // Called again because the cleanup above may have deleted and recreated the export folder.
        PlatformManager.SetFileNotBackUp(PathTools.ExportAssetsRoot);
    }

    public static void downloadVerMD5Handler(bool success)
    {
        if (success)
        {
            _onLineVerMD5 = Encoding.UTF8.GetString(File.ReadAllBytes(PathTools.ExportAssetsTemp + "/versionMD5ForCheck"));

            WeltevelLogger.info("onLineVerMD5:  " + _onLineVerMD5);

            // Equal digests mean the online version file matches the local one, so it is not
            // downloaded.
            if (_onLineVerMD5 == _currentVerMD5)
            {
                WeltevelLogger.info("No new update !!!");
                CheckUpdateHandler(false);
            }
            else
            {
                string tempVersionPath = PathTools.ExportAssetsTemp + "/versionForCheck";
                Loom.DispatchToMainThread(() =>
                {
                    AndroidUtil.Current().Call("HttpDownload", new object[]{
                      "GameMain",
                        "OnAnnouncementGetterDownloadProcess",
                        "OnAssetsUpdateDownloadVerHandler",
                       tempVersionPath,
                        _currentVerMap[VersionSourceStr]
                    });
                });
            }
        }
        else
        {
            // A failed digest download is treated the same as "no update".
            WeltevelLogger.info("No new update !!!");
            CheckUpdateHandler(false);
        }
    }

    public static void downloadVerHandler(bool success)
    {
        if (success)
        {
            _onlineVerMap = LitJson.JsonMapper.ToObject<Dictionary<string, string>>(Encoding.UTF8.GetString(File.ReadAllBytes(PathTools.ExportAssetsTemp + "/versionForCheck")));

            WeltevelLogger.info(_currentVerMap[VersionSourceStr]);
            WeltevelLogger.info(_onlineVerMap[VersionSourceStr]);

            if (_currentVerMap[VersionSourceStr] != _onlineVerMap[VersionSourceStr])
            {
                _currentVerUrlNativeToOther = true;
            }

            _onLineNum = AssetsVersion.create(_onlineVerMap[VersionNumStr]).getNum();

            // Only the exact string "1" makes the update mandatory; any other value makes it
            // optional.
            if (_onlineVerMap.ContainsKey(MandatoryStr))
            {
                string mandatoryStr = _onlineVerMap[MandatoryStr];
                if (mandatoryStr == "1")
                {
                    _Mandatory = true;
                }
                else
                {
                    _Mandatory = false;
                }
            }

            WeltevelLogger.info("online version:" + AssetsVersion.create(_onLineNum));
            // An update is reported only when the online number is strictly greater than the
            // current one.
            if (_onLineNum > _currentVerNum)
            {
                CheckUpdateHandler(true);
            }
            else
            {
                WeltevelLogger.warning("OnLineNum <= CurrentVerNum!!!");
                CheckUpdateHandler(false);
            }
        }
        else
        {
            WeltevelLogger.warning("version is not found!!!");
            CheckUpdateHandler(false);
        }
    }

    /// <summary>
    /// Clears the temporary check files before reporting to Lua.
    /// </summary>
    private static void CheckUpdateHandler(bool hasUpdate)
    {

        if (Directory.Exists(PathTools.ExportAssetsTemp))
        {
            Directory.Delete(PathTools.ExportAssetsTemp, true);

        }

        // When the latest online map marked the update optional, Lua is told false even if a newer
        // version was found; only a mandatory update passes hasUpdate through.
        if (_Mandatory == false)
        {
            ioo.gameMain.uluaMgr.CallLuaFunction("LoginManager.CheckUpdate", new object[] { false });
        }
        else
        {
            ioo.gameMain.uluaMgr.CallLuaFunction("LoginManager.CheckUpdate", new object[] { hasUpdate });
        }

    }
}
