/*
 * Lets Lua-driven code load and release assets through a bundle loader and an unbundled loader, as
 * well as pooled collections and scene levels. Asynchronous loads report back by calling a Lua
 * function named by the caller. That call passes the caller's key or listener id, the asset, and
 * either a texture type tag or a success flag. Each load path has a matching recycle call. Audio
 * clips remember which loader produced them, so RecycleAudio can return them to the same one. When
 * DebugSelector.allUseResources is set, shaders, audio and the load queue count take the unbundled
 * path.
 */
using UnityEngine;
using TalnoRa ;
using TalnoRa.Cheaper ;
using System.Collections.Generic;
using SELSATIX.U3D.IsolateModule.CameraControl;

namespace TalnoRa.Proxy
{
	/// <summary>
	/// 资源接口
	/// </summary>
	public class ResourcesProxy
	{
		/// <summary>
		/// Maps lowercase resource keys to shader names for Shader.Find. It is read only when
		/// allUseResources is set.
		/// </summary>
		private static Dictionary<string, string> shaderNameMap = new Dictionary<string, string>();
        /// <summary>
        /// Holds audio clips that came from the bundle loader. The bool is always true here;
        /// membership is what RecycleAudio checks.
        /// </summary>
        private static Dictionary<AudioClip, bool> audioPathCache = new Dictionary<AudioClip, bool>();
        public static void LoadSingleTexture(string resKey, string callback, int luaKey)
        {
            // The Lua callback receives luaKey, the loaded texture and the TEX_UNBUNDLED tag.
            UnBundledLoadManager.Instance.GetAssetAsync<Texture2D>(resKey, (asset) =>
            {
                LuaScriptMgr.Instance.CallLuaFunction(callback, new object[]{ luaKey,asset, TextureType.TEX_UNBUNDLED});
            });
        }
        public static void LoadTextureSprite(string resKey, string callback, int luaKey)
        {
            // Cuts the key at the first ".ga" before asking the bundle loader, so "ui/icon.ga"
            // becomes "ui/icon".
            if (resKey.Contains(".ga")) {
                resKey = resKey.Substring(0, resKey.IndexOf(".ga"));
            }
            
            BundleLoaderManager.Instance.GetAsync(resKey, (Object asset) =>
            {
                Texture2D src = asset as Texture2D;
                // Wraps the whole texture in a new sprite with its pivot at the centre.
                // BundledRecycleTextureSprite later releases the texture behind it.
                Sprite sprite = Sprite.Create(src, new Rect(0, 0, src.width, src.height), new Vector2(0.5f, 0.5f));
                LuaScriptMgr.Instance.CallLuaFunction(callback, new object[]{ luaKey, sprite, TextureType .TEX_BUNDLED_SPRITE});
            });
        }

		public static void LoadBundleLevelAsset(string resKey, string callback, string lsn)
		{
            string medestPathName = Util.GetPathName(resKey);
            // If the scene can already be loaded by name, the callback fires at once with a null
            // asset and nothing is fetched from a bundle.
            if (Application.CanStreamedLevelBeLoaded(medestPathName))
            {
                LuaScriptMgr.Instance.CallLuaFunction(callback, new object[]{ lsn, null, true});
                return;
            }

			BundleLoaderManager.Instance.GetAsync(resKey, (Object asset) =>
			{
				LuaScriptMgr.Instance.CallLuaFunction(callback, new object[]{ lsn, asset, true});
			});
		}

		public static void LoadBundleAsset(string resKey, string callback, string lsn)
		{  
			BundleLoaderManager.Instance.GetAsync(resKey, (Object asset) =>
			{
				LuaScriptMgr.Instance.CallLuaFunction(callback, new object[]{ lsn, asset, true});
			});
		}

		public static void UnBundledRecycle(object asset)
		{
			UnBundledLoadManager.Instance.Recycle(asset);
		}

		public static void BundledRecycleTextureSprite(object asset)
        {
            // Recycles the sprite's texture rather than the sprite, because in LoadTextureSprite
            // the texture is the bundled asset.
            Texture2D texture = (asset as Sprite).texture;
            if(texture!=null)
                BundleLoaderManager.Instance.Recycle(texture);
		}

		public static void BundledRecycle(UnityEngine.Object asset)
		{
			BundleLoaderManager.Instance.Recycle(asset);
		}

		public static UnityEngine.Object SynLoadMat(string resKey)
		{
			return BundleLoaderManager.Instance.GetSync(resKey);
		}

		public static UnityEngine.Object SynLoadController(string resKey)
		{
			return BundleLoaderManager.Instance.GetSync(resKey);
		}

		public static UnityEngine.Shader SynLoadShader(string resKey)
		{
			// With allUseResources, the shader is found by name through shaderNameMap using the
			// lowercased key, and a key missing from the map logs an error and yields null.
			// Otherwise the bundle loader supplies it by the key as given.
			if(DebugSelector .allUseResources )
			{
				string shaderName;
				if(shaderNameMap.TryGetValue(resKey.ToLower(),out shaderName)){
					return Shader.Find(shaderName);
				}
				 else {
					Debugger.LogError("没有在ShaderNameMap中找到Key为{0}的Shader配置",resKey);
					return null;
				}

			}else
				return (UnityEngine.Shader)BundleLoaderManager.Instance.GetSync(resKey);
		}

		public static string SynLoadText(string path)
		{
			return UnBundledLoadManager.Instance.GetText(path);
		}

        [NoToLua]
		public static AudioClip GetAudioClip(string resKey)
		{
			AudioClip ac = null;
            // Lowercased before either path, so keys that differ only in case give the same clip.
            resKey = resKey.ToLower();
            if(DebugSelector  .allUseResources ){
				ac = UnBundledLoadManager .Instance .GetAudioClip(resKey);
			}else {
                string path;
                DirSelector.Query(resKey + ".ga", true, out path, true);
                // Bundled clips are recorded in audioPathCache so that RecycleAudio returns them
                // to the bundle loader.
                ac = BundleLoaderManager.Instance.GetSync(resKey) as UnityEngine.AudioClip;
                if (ac  != null)
                {
                    try
                    {
                        audioPathCache[ac] = true;
                    }
                    catch (System.Exception ex) 
                    {
                        Debugger.Log(ex.ToString());
                    }
                }
			}

			return ac;
		}
        [NoToLua]
        public static void RecycleAudio(AudioClip audio)
        {
            if (audio != null)
            {
                int id = audio.GetInstanceID();
                // Clips found in the cache go back to the bundle loader and leave the cache. Any
                // other non-null clip goes to the unbundled loader.
                if (audioPathCache.ContainsKey(audio))
                {
                    BundleLoaderManager.Instance.Recycle(audio);
                    audioPathCache.Remove(audio);
                }
                else
                {
                    UnBundledLoadManager.Instance.Recycle(audio);
                }
            }
        }

        
		public static void HoldBattleEffectRes(bool isHold)
		{
			// Holding and unholding act only on the effect pool data.
			if(isHold)
				CheaperPoolManager.Instance.HoldPoolData(GameAssetType.EFFECT);
			else 
				CheaperPoolManager.Instance.UnHoldPoolData(GameAssetType.EFFECT);
		}

        /// <summary>
        /// 清空战斗对象
        /// </summary>
        public static void ClearBattleEffect()
        {
            CheaperPoolManager.Instance.ClearBattleEffect();
            // The pool ticks straight after the clear, within the same call.
            CheaperPoolManager.Instance.Tick(20);
        }

       public static void GetCollectByID(int groupID, string callback)
        {
            // The Lua callback gets the group id plus either null, when the pool returns no
            // dictionary, or a flat array of alternating keys and assets. For example, {"a": A,
            // "b": B} becomes ["a", A, "b", B], with length Count × 2, and pair order follows
            // dictionary enumeration.
            CheaperPoolManager.Instance.GetCollect(groupID, (Dictionary<string, CheaperPoolManager.PreLoadAsset> dirctory) =>
            {
                if (dirctory == null)
                {
                    LuaScriptMgr.Instance.CallLuaFunction(callback, new object[] { groupID,null });
                    return;
                }
                object[] objectArr = new object[dirctory.Count * 2];
                int index = 0;
                foreach (KeyValuePair<string, CheaperPoolManager.PreLoadAsset> kv in dirctory)
                {
                    objectArr[index++] = kv.Key;
                    objectArr[index++] = kv.Value.asset;
                }
                LuaScriptMgr.Instance.CallLuaFunction(callback, new object[] { groupID, objectArr});
            });
        }

        public static void RecycleCollect(int id)
        {
            CheaperPoolManager.Instance.RecycleCollect(id);
        }

        public static void LoadLevelAsset(string resKey, string callback, string lsn)
        {
            string medestPathName = Util.GetPathName(resKey);
            if (Application.CanStreamedLevelBeLoaded(medestPathName))
            {
                LuaScriptMgr.Instance.CallLuaFunction(callback, new object[] { lsn, null, true });
                return;
            }
            // Lowercasing comes after the streamed-level check, which therefore sees the key's
            // original casing. RecycleLevelAsset lowercases as well, so loading and recycling use
            // the same key.
            resKey = resKey.ToLower();

            // Unlike LoadBundleLevelAsset, the callback receives the loader's success flag instead
            // of a fixed true.
            UnitySceneLoader.Instance.LoadSceneLevel(resKey, (asset, isSuccess) =>
            {
                LuaScriptMgr.Instance.CallLuaFunction(callback, new object[] { lsn, asset, isSuccess });
            });
        }

        public static void RecycleLevelAsset(string resKey)
        {
            resKey = resKey.ToLower();
            UnitySceneLoader.Instance.RecycleSceneLevel(resKey);
        }

        /// <summary>
        /// 设置资源是否限制每帧完成的任务-都是限制因为需要等待
        /// </summary>
        /// <param name="isLimit"></param>
        public static void SetIsLimitTaskPerFrame(bool isLimit)
        {
            StreamingAssetLoader.Instance.SetIsLimitTaskPerFrame(isLimit);
        }

        /// <summary>
        /// 获取资源加载队列中未完成任务的个数
        /// </summary>
        /// <returns></returns>
        public static int GetCurrentLoadQueneCount()
        {
            if (DebugSelector.allUseResources)
            {
                //非bunlde资源不需要加载
                return 0;
            }
            
            // On the bundle path the count comes from ResTaskManager's pending tasks.
            int count = ResTaskManager.GetTaskCount();
            return count;
        }
    }
}
