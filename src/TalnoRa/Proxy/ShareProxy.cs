/*
 * Takes screenshots of the current frame in coroutines started on ioo.gameMain. CaptureAndShare
 * writes a PNG to capturePath, passes that path to a native Android call on the main thread, then
 * notifies Lua. Capture keeps the pixels in a reused texture that is handed to Lua and freed with
 * ClearTexture. The two result handlers log share and authorisation outcomes, and the share
 * handler also forwards state and platform to Lua.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System;
using cn.sharesdk.unity3d;
using Garvavik.Threading;

namespace TalnoRa.Proxy
{
	public class ShareProxy
	{
		/// <summary>
		/// Both capture paths share this file path; the texture field below is kept by Capture only.
		/// </summary>
		public static string capturePath = Application.persistentDataPath + "/Screenshot.png";
		private static Texture2D texture = null;

		public static bool CaptureAndShare(int platform,string luaOnComplete, string text)
		{
			 bool result = true;
			 try 
			 {
			 	// A true result only means the coroutine was started; errors inside it happen
			 	// later and are logged there.
			 	PlatformType ptype = (PlatformType)platform;
				ioo.gameMain.StartCoroutine(ShareCapture(ptype, luaOnComplete, text));
			} 
			catch (Exception e) 
			{
				Debugger.Log("ShareCapture---------------4"+platform + e.ToString ());
				result = false;
			}

			return result;
		}

        static IEnumerator ShareCapture(PlatformType ptype,string luaOnComplete, string text = null)
        {
			Debugger.Log("ShareCapture---------------" + ptype);
			Texture2D texture = null;
            // ReadPixels needs the finished frame, which is why the coroutine waits for end of
            // frame first.
            yield return new WaitForEndOfFrame();

			try
			{
	            Rect rect = new Rect(0, 0, Screen.width, Screen.height);

				// The texture is full-screen RGB24 without mipmaps, and the PNG written next
				// replaces any earlier file at capturePath.
				texture = new Texture2D((int)rect.width, (int)rect.height, TextureFormat.RGB24, false);
				texture.name = "________________shareTexture2";
	            texture.ReadPixels(rect, 0, 0);
	            texture.Apply();

	            byte[] bytes = texture.EncodeToPNG();
	            File.WriteAllBytes(capturePath, bytes);

				Loom.DispatchToMainThread( delegate() {
					AndroidUtil.Current().Call("ShareToFaceBook", new object[] { capturePath });
				}, false, true);
			}catch(System.Exception e) 
			{
				 Debugger.Log(e.ToString ()); 
			}finally{
				
				// Runs on success and failure alike: the texture is destroyed and the Lua
				// completion function, if one is named, is still called.
				if (texture != null) {
					UnityEngine.GameObject.Destroy (texture);
					texture = null;
				}

				if(!string.IsNullOrEmpty(luaOnComplete))
			    	ioo.gameMain.uluaMgr.CallLuaFunction(luaOnComplete);
			}
        }

		public static void Capture(string luaOnComplete)
		{
			ioo.gameMain.StartCoroutine(CaptureCoroutine(luaOnComplete));
		}

		public static void ClearTexture() {
			if(texture != null) {
				UnityEngine.Object.Destroy(texture);
				texture = null;
			}
		}

		static IEnumerator CaptureCoroutine(string luaOnComplete = "")
		{
			yield return new WaitForEndOfFrame();
			Rect rect = new Rect(0, 0, Screen.width, Screen.height);

			// The texture is created once and refilled on later captures, so Lua receives the same
			// object each time. Lua must be done with it before ClearTexture destroys it, after
			// which the next capture makes a new one.
			if (texture == null)
				texture = new Texture2D((int)rect.width, (int)rect.height, TextureFormat.RGB24, false);
			texture.ReadPixels(rect, 0, 0);
			texture.Apply();

			if(!string.IsNullOrEmpty(luaOnComplete))
				ioo.gameMain.uluaMgr.CallLuaFunction(luaOnComplete, texture);
		}

		static void OnShareResultHandler(int reqID, cn.sharesdk.unity3d.ResponseState state, cn.sharesdk.unity3d.PlatformType type, Hashtable result)
		{
			Debugger.Log("OnShareResultHandler :" + reqID+state+type);
			// Lua receives state and platform as ints before any logging. Failure details come
			// from the stack and msg entries of result.
			ioo.gameMain.uluaMgr.CallLuaFunction("ShareManager.OnShareResult",(int)state,(int)type);
			if (state == cn.sharesdk.unity3d.ResponseState.Success)
			{
				Debugger.Log("share successfully - share result :");
			}
			else if (state == cn.sharesdk.unity3d.ResponseState.Fail)
			{
				Debugger.Log("fail! throwable stack = " + result["stack"] + "; error msg = " + result["msg"]);

			}
			else if (state == cn.sharesdk.unity3d.ResponseState.Cancel)
			{                
				Debugger.Log("cancel !");
			}
		}
		static void OnAuthResultHandler(int reqID, cn.sharesdk.unity3d.ResponseState state, cn.sharesdk.unity3d.PlatformType type, Hashtable result)
		{
			if (state == cn.sharesdk.unity3d.ResponseState.Success)
			{
				Debugger.Log("authorize success !" + "Platform :" + type);
			}
			else if (state == ResponseState.Fail)
			{
				 Debugger.Log("fail! throwable stack = " + result["stack"] + "; error msg = " + result["msg"]);

			}
			else if (state == ResponseState.Cancel)
			{                
				 Debugger.Log("cancel !");
			}

		}
	}
}
