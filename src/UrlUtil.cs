/*
 * Lazily created singleton that sends GET or form POST requests with Unity's WWW inside a
 * coroutine and passes the response text to a Lua function named by callback. Both coroutines
 * follow the same flow: an empty URL stops them; they wait for the request to finish; and they do
 * nothing more when there is no callback or no Lua manager. Otherwise they call callback(result,
 * flag), where flag is 1 for a non-empty body and 0 for an error, an empty body or an exception.
 */
using UnityEngine;
using System.Collections;

public class UrlUtil {
    private static UrlUtil instance;
    public static UrlUtil Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new UrlUtil();
            }
            return instance;
        }
    }
    /// <summary>
    /// 获取URL对应的WWW返回文本
    /// </summary>
    /// <param name="url"></param>
    /// <param name="callback"></param>
    public void GetReturnByUrl(string url = null, string callback = null)
    {
        // An empty URL returns without starting a request, so the callback is never called.
        if (string.IsNullOrEmpty(url))
        {
            return;
        }
        // This class is not a MonoBehaviour, so its coroutines run on the shared CoroutineManager.
        TalnoRa.CoroutineManager.Instance.StartCoroutine(GetReturn(url, callback));
    }
    /// <summary>
    /// Post数据到对应的URL上底曾返回数据
    /// </summary>
    /// <param name="url"></param>
    /// <param name="form"></param>
    /// <param name="callback"></param>
    public void PostDataToUrl(string url = null,WWWForm form = null, string callback=null)
    {
        if (string.IsNullOrEmpty(url))
        {
            return;
        }
        TalnoRa.CoroutineManager.Instance.StartCoroutine(PostData(url,form, callback));
    }

    IEnumerator GetReturn(string url, string callback)
    {
        if (string.IsNullOrEmpty(url))
        {
            yield break;
        }
        WWW www = new WWW(url);
        // Yielding a WWW resumes once the request finishes; the loop below keeps waiting one frame
        // at a time while isDone is still false.
        yield return www;
        while (!www.isDone)
        {
            yield return null;
        }
        if (string.IsNullOrEmpty(callback))
        {
            yield break;
        }
        if (ioo.gameMain.uluaMgr == null)
        {
            yield break;
        }
        string result = string.Empty;
        if (string.IsNullOrEmpty(www.error))
        {
            try
            {
                // The bytes are decoded with the platform's default encoding.
                result = System.Text.Encoding.Default.GetString(www.bytes);
                if (!string.IsNullOrEmpty(result))
                {
                    ioo.gameMain.uluaMgr.CallLuaFunction(callback, result, 1);
                }
                else
                {
                    ioo.gameMain.uluaMgr.CallLuaFunction(callback, result, 0);
                }
            }
            catch
            {
                // An exception thrown by the decoding or by the first Lua call leads to a second
                // call with flag 0 and whatever result held at that point.
                ioo.gameMain.uluaMgr.CallLuaFunction(callback, result, 0);
            }
        }
        else
        {
            // On a request error, the callback gets an empty string with flag 0.
            ioo.gameMain.uluaMgr.CallLuaFunction(callback, result, 0);
        }

    }

    IEnumerator PostData(string url, WWWForm form,string callback)
    {
        if (string.IsNullOrEmpty(url))
        {
            yield break;
        }
        WWW www = new WWW(url,form);
        yield return www;
        while (!www.isDone)
        {
            yield return null;
        }
        if (string.IsNullOrEmpty(callback))
        {
            yield break;
        }
        if (ioo.gameMain.uluaMgr == null)
        {
            yield break;
        }
        string result = string.Empty;
        // Results are handled the same way as in GetReturn: flag 1 only for a non-empty body with
        // no error.
        if (string.IsNullOrEmpty(www.error))
        {
            try
            {
                result = System.Text.Encoding.Default.GetString(www.bytes);
                if (!string.IsNullOrEmpty(result))
                {
                    ioo.gameMain.uluaMgr.CallLuaFunction(callback, result, 1);
                }
                else
                {
                    ioo.gameMain.uluaMgr.CallLuaFunction(callback, result, 0);
                }
            }
            catch
            {
                ioo.gameMain.uluaMgr.CallLuaFunction(callback, result, 0);
            }
        }
        else
        {
            ioo.gameMain.uluaMgr.CallLuaFunction(callback, result, 0);
        }
    }
}
