/*
 * Looks up the player's region from their IP through one of three web services and reports the
 * result to Lua. GetLocationByIP picks the service and starts a coroutine that downloads the reply
 * and parses it as JSON. The coroutine then calls SetCountry with a region name or label, or
 * HaveSomeError on any failure. The service addresses and labels are static, so the setters change
 * them for every later request through the shared instance.
 */
using UnityEngine;
using System.Collections;
using LitJson;

public class LocationControl
{
    /// <summary>
    /// Created lazily on first access and never replaced.
    /// </summary>
    private static LocationControl instance = null;

    public static LocationControl Instance
    {
        get 
        {
            if (instance == null)
                instance = new LocationControl();

            return instance;
        }
    }

    /// <summary>
    /// Default service addresses; the first two are fetched as given, and the third gets the IP
    /// string appended.
    /// </summary>
    private static string ip138url = "http://test.ip138.com/query/";
    private static string sinaurl = "http://int.dpool.sina.com.cn/iplookup/iplookup.php?format=json";
    private static string taobaourl = "http://ip.taobao.com/service/getIpInfo.php?ip=";

    /// <summary>
    /// chinaStr and neiwangStr are compared against the reply's country, while haiwaiStr and
    /// unknowStr are sent to Lua as results.
    /// </summary>
    private static string haiwaiStr = "海外";
    private static string chinaStr = "中国";
    private static string unknowStr = "未知";
    private static string neiwangStr = "未分配或者内网IP";
    
    /// <summary>
    /// 设置ip138网址
    /// </summary>
    public void Set138Url(string url)
    {
        ip138url = url;
    }

    /// <summary>
    /// 设置sina网址
    /// </summary>
    public void SetSinaUrl(string url)
    {
        sinaurl = url;
    }

    /// <summary>
    /// 设置taobao网址
    /// </summary>
    public void SetTaoBaoUrl(string url)
    {
        taobaourl = url;
    }

    /// <summary>
    /// 设置海外字符串
    /// </summary>
    public void SetHaiWaiStr(string str)
    {
        haiwaiStr = str;
    }

    /// <summary>
    /// 设置中国字符串
    /// </summary>
    public void SetChinaStr(string str)
    {
        chinaStr = str;
    }

    /// <summary>
    /// 设置未知字符串
    /// </summary>
    public void UnknowStr(string str)
    {
        unknowStr = str;
    }

    /// <summary>
    /// 设置局域网字符串
    /// </summary>
    public void NeiWangStr(string str)
    {
        neiwangStr = str;
    }

    /// <summary>
    /// 根据ip进行国家判断
    /// </summary>
    /// <param name="str">0使用ip138，1使用sinaip库，否则使用taobaoip库</param>
    public void GetLocationByIP(string str)
    {
        // Only an exact "0" or "1" selects the first two services; any other string, including an
        // empty one, is taken as the IP to query.
        if (str == "0")
        {
            TalnoRa.CoroutineManager.Instance.StartCoroutine(GetIPGPSbyip138(ip138url));
        }
        else if (str == "1")
        {
            TalnoRa.CoroutineManager.Instance.StartCoroutine(GetIPGPSbySina(sinaurl));
        }
        else
        {
            TalnoRa.CoroutineManager.Instance.StartCoroutine(GetIPGPSbyTaoBao(str));
        }
    }


    /// <summary>
    /// Tells Lua the lookup failed; when the Lua manager is null, no result reaches Lua at all.
    /// </summary>
    void HaveSomeError()
    {
        if (ioo.gameMain.uluaMgr != null)
            ioo.gameMain.uluaMgr.CallLuaFunction("PlayerLocation.GetLocationFaild");
    }

    /// <summary>
    /// Sends the region name or label to Lua under the same null check.
    /// </summary>
    void SetCountry(string country)
    {
        if (ioo.gameMain.uluaMgr != null)
            ioo.gameMain.uluaMgr.CallLuaFunction("PlayerLocation.GetLocationSuccess", country);
    }

    IEnumerator GetIPGPSbyip138(string url)
    {
        WWW www = new WWW(url);
        yield return www;
        // The coroutine resumes after the download, and this loop waits further only if it still
        // isn't done.
        while (!www.isDone)
        {
            yield return null;
        }
        // A null or empty error means success; any download error goes to HaveSomeError.
        if (string.IsNullOrEmpty(www.error))
        {
            string response = www.text;
            // Any exception from parsing or from reading missing keys is caught and reported as a
            // failure.
            try
            {
                JsonData jsondata = JsonMapper.ToObject(response);
                string ret = jsondata["ret"].ToString();
                if (ret == "ok")
                {
                    if (jsondata["data"].IsArray)
                    {
                        // The reply needs exactly four data entries; the first is compared to
                        // chinaStr, and on a match the second is reported.
                        if (jsondata["data"].Count == 4)
                        {
                            if (jsondata["data"][0].ToString() == chinaStr)
                            {
                                SetCountry(jsondata["data"][1].ToString());
                            }
                            else if (jsondata["data"][0].ToString() == string.Empty)
                            {
                                // An empty first entry reports unknowStr; any other non-matching
                                // country reports haiwaiStr.
                                SetCountry(unknowStr);
                            }
                            else
                            {
                                SetCountry(haiwaiStr);
                            }
                        }
                        else
                        {
                            HaveSomeError();
                        }
                    }
                    else
                    {
                        HaveSomeError();
                    }
                }
                else
                {
                    HaveSomeError();
                }
            }
            catch
            {
                HaveSomeError();
            }
        }
        else
        {
            HaveSomeError();

        }

    }

    IEnumerator GetIPGPSbySina(string url)
    {
        WWW www = new WWW(url);
        yield return www;
        while (!www.isDone)
        {
            yield return null;
        }
        if (string.IsNullOrEmpty(www.error))
        {
            string response = www.text;
            try
            {
                JsonData jsondata = JsonMapper.ToObject(response);
                string ret = jsondata["ret"].ToString();
                // This service marks success with ret "1" and gives country and province as
                // top-level fields.
                if (ret == "1")
                {
                    if (jsondata["country"].ToString() == chinaStr)
                    {
                        SetCountry(jsondata["province"].ToString());
                    }
                    else if (jsondata["country"].ToString() == string.Empty)
                    {
                        SetCountry(unknowStr);
                    }
                    else
                    {
                        SetCountry(haiwaiStr);
                    }

                }
                else
                {
                    HaveSomeError();
                }
            }
            catch
            {
                HaveSomeError();
            }
        }
        else
        {
            HaveSomeError();

        }
    }

    IEnumerator GetIPGPSbyTaoBao(string ipStr)
    {
        string url = taobaourl + ipStr;
        WWW www = new WWW(url);
        yield return www;
        while (!www.isDone)
        {
            yield return null;
        }
        // Same success test as in the other coroutines, written as a null-or-empty check.
        if (www.error == null || www.error == string.Empty)
        {
            string response = www.text;
            try
            {
                JsonData jsondata = JsonMapper.ToObject(response);
                string code = jsondata["code"].ToString();
                // This service marks success with code "0" and nests country and region under
                // data.
                if (code == "0")
                {
                    if (jsondata["data"]["country"].ToString() == chinaStr)
                    {
                        SetCountry(jsondata["data"]["region"].ToString());
                    }
                    else if (jsondata["data"]["country"].ToString() == neiwangStr)
                    {
                        // A country equal to neiwangStr is treated as a failure rather than a
                        // result.
                        HaveSomeError();
                    }
                    else if (jsondata["data"]["country"].ToString() == string.Empty)
                    {
                        SetCountry(unknowStr);
                    }
                    else
                    {
                        SetCountry(haiwaiStr);
                    }
                }
                else
                {
                    HaveSomeError();
                }
            }
            catch
            {
                HaveSomeError();
            }
        }
        else
        {
            HaveSomeError();
        }
    }
}
