/*
 * Decides whether an iOS build must be updated. It compares the version number in the bundled
 * Config/MandatoryVersion JSON with one fetched over HTTP from a URL named in that same file.
 * WhetherMandatoryUpdate finds the GameMain object, adds this component if it is missing, and runs
 * the check synchronously, so the caller waits for the HTTP response. The App Store URL is held in
 * a static field. It is first taken from the local file and then from the online reply, so
 * OpenAppStoreUrl uses whatever the last check stored.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using System;
using System.Net;
using System.IO;
using System.Runtime.InteropServices;

public class IOSMandatoryUpdate : MonoBehaviour
{
    [DllImport("__Internal")]
    private static extern void _OpenAppStore(string appStoreUrl);
    /// <summary>
    /// Has the same value, 15, as GameUpdateView.NeedIOSMandatoryUpdate, the state that opens the
    /// forced-update dialog.
    /// </summary>
    public const int NeedIOSMandatoryUpdate_STATE = 15;

    public string onlineUpdateInfoUrl = "http://203.0.113.168/config/config";
    Dictionary<string, string> _currentVerMap;
    int _currentVerNum;
    int _onlineVerNum;

    private static string _appStoreUrl = string.Empty;

    public static bool WhetherMandatoryUpdate()
    {
        GameObject gameObj = GameObject.Find("GameMain");
        IOSMandatoryUpdate _update = gameObj.GetComponent<IOSMandatoryUpdate>();
        // GameMain must exist. The check runs on its component, and one is added the first time.
        if (_update == null)
        {
            _update = gameObj.AddComponent<IOSMandatoryUpdate>();
        }
        bool ret = _update.HandleWhetherMandatoryUpdate();
        return ret;
    }

    [NoToLua]
    public bool HandleWhetherMandatoryUpdate()
    {
        // Returns true only when the online number is strictly greater. For example, local 12 and
        // online 13 returns true, while 13 and 13 returns false.
        try
        {
            // 获取当前版本信息
            TextAsset tmpAsset = Resources.Load("Config/MandatoryVersion") as TextAsset;
            string cVersion = tmpAsset.text;
            _currentVerMap = JsonMapper.ToObject<Dictionary<string, string>>(cVersion);
            string ver = _currentVerMap["version"];
            // A version string that is not a plain integer counts as 0. For example, "1.2" gives
            // 0.
            if (!int.TryParse(ver, out _currentVerNum))
            {
                _currentVerNum = 0;
            }

            //获取请求在线url
            onlineUpdateInfoUrl = _currentVerMap["netVersionUrl"];

            // 上传至AppStore路径
            _appStoreUrl = _currentVerMap["openUrl"];

            // 从指定url路径获取服务器在线版本信息
            string onlineVer = GetOnlineUpdateInfo(onlineUpdateInfoUrl);

            // 解析在线版本信息
            HandleOnlineUpdateInfo(onlineVer);

            // 版本验证
            if (_currentVerNum < _onlineVerNum)
                return true;
            else
                return false;
        }
        catch
        {
            // Any exception ends the check with false. This includes a missing resource, a missing
            // key or an unparsable online reply.
            return false;
        }
    }


    public string GetOnlineUpdateInfo(string url)
    {
        string strResult = string.Empty;
        HttpWebRequest httpWeb = null;
        HttpWebResponse httpResp = null;
        try
        {
            httpWeb = WebRequest.Create(url) as HttpWebRequest;
            // GetResponse blocks until the server answers or the request fails. Any failure is
            // turned into an empty result.
            httpResp = httpWeb.GetResponse() as HttpWebResponse;
            Stream stream = httpResp.GetResponseStream();
            strResult = new StreamReader(stream, System.Text.Encoding.Default).ReadToEnd();
        }
        catch (Exception)
        {
            strResult = string.Empty;
        }
        finally
        {
            // Abort and Close run whether or not the read succeeded.
            if (httpWeb != null)
                httpWeb.Abort();
            if (httpResp != null)
                httpResp.Close();
        }
        return strResult;
    }

    public void HandleOnlineUpdateInfo(string updateInfo)
    {
        // The reply must be a flat JSON object of string values. Its openUrl replaces the one read
        // from the local file.
        Dictionary<string, string> onlineVersionMap = JsonMapper.ToObject<Dictionary<string, string>>(updateInfo);
        string ver = onlineVersionMap["version"];
        if (!int.TryParse(ver, out _onlineVerNum))
        {
            _onlineVerNum = 0;
        }

        // 上传至AppStore路径
        _appStoreUrl = onlineVersionMap["openUrl"];
    }

    public static void OpenAppStoreUrl()
    {
        Debugger.Log(_appStoreUrl);
        // _OpenAppStore is a native function linked into the iOS player ("__Internal").
        _OpenAppStore(_appStoreUrl);
    }




}
