/*
 * Loads the assets an animation prefab needs and tracks them so they can be recycled. BeginLoad
 * fetches the prefab from the pool, then LoadResources reads its RT_ResManager and requests every
 * model in m_GOResSettings; each loaded model may request add-ons and an animator controller in
 * turn. loadCount counts outstanding requests, and AsyLoadEnd calls Loaded when it reaches zero,
 * which clears isLoading and invokes notifyLoaded. Models and controllers are stored under their
 * paths for GetResInst and GetAsset, and Recycle returns them to the pools, waiting until loading
 * has finished.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using RealTimeAnim;
using TalnoRa.Cheaper;

namespace RealTimeAnim
{
	public class RT_AnimResource
    {
        /// <summary>
        /// 资源路径
        /// </summary>
        public string animPath;
        /// <summary>
        /// 资源类型
        /// </summary>
        public int resType;

        public UnityEngine.Object animPrefab;

        public RT_ResManager m_Res;
        private Dictionary<string, GameObject> modelList = new Dictionary<string, GameObject>();
        private Dictionary<string, RuntimeAnimatorController> AcList = new Dictionary<string, RuntimeAnimatorController>();

        /// <summary>
        /// Requests started but not yet answered. Every completion handler decrements it, including
        /// on failure, so the count still reaches zero when an asset is missing.
        /// </summary>
        public int loadCount = 0;

        /// <summary>
        /// Starts true and becomes false only in Loaded; Recycle checks it to decide whether to
        /// wait.
        /// </summary>
        public bool isLoading = true;

        /// <summary>
        /// Must be set before loading ends, because Loaded invokes it without a null check; Recycle
        /// replaces it when called mid-load.
        /// </summary>
        public Action<RT_AnimResource> notifyLoaded;

        #region public
        public void BeginLoad()
        {
            LoadAnimPrefab();
        }

        public void LoadAnimPrefab()
        {
            // The pool is keyed by the lowercased path, so paths that differ only in case share
            // one entry.
            string assetbundlePath = animPath.ToLower();

            CheaperPoolManager.Instance.Get(assetbundlePath, (UnityEngine.Object asset) =>
            {
                animPrefab = asset;
                LoadResources();
            }, GameAssetType.ACTOR);
        }

        public void LoadResources()
        {
            GameObject animPerfabObj = animPrefab as GameObject;

            // If the prefab is missing or is not a GameObject, loading finishes at once with
            // nothing loaded.
            if (animPerfabObj == null)
            {
                Loaded();
                return;
            }

            RT_AnimController rt_AnimController = animPerfabObj.GetComponent<RT_AnimController>();

            // A preassigned m_Res is kept; only when it is empty is it taken from the prefab's
            // children.
            if (!m_Res)
            {
                m_Res = animPerfabObj.GetComponentInChildren<RT_ResManager>();
            }

            loadCount = 0;
            #region 添加模型
            if (null == m_Res)
            {
                UnityEngine.Debug.LogError("LoadCache was wrong, m_Res is null");
                Loaded();
                return;
            }
            if (m_Res.m_GOResSettings != null && m_Res.m_GOResSettings.Count > 0)
            {
                for (int i = 0, len = m_Res.m_GOResSettings.Count; i < len; i++)
                {
                    // Copied into a local so each callback captures its own index, not the shared
                    // loop variable.
                    int cloneIndex = i;
                    RT_ResManager.ResConfig config = m_Res.m_GOResSettings[i];

                    // Counted before the request so that the matching decrement in the callback
                    // balances it.
                    loadCount++;
                    string id = m_Res.m_GOResSettings[i].m_ID;
                    AsyGetResInst(m_Res.m_GOResSettings[i].m_ResPath, (UnityEngine.Object asset) =>
                    {
                        AsyLoaded(asset as GameObject, cloneIndex, id);
                    });
                }
            }
            else
            {
                // With no models configured, the count is already zero and loading completes
                // immediately.
                AsyLoadEnd();
            }
            #endregion
        }

        /// <summary>
        /// Handles one finished model request: it stores the model, registers its shadow, and
        /// starts requests for its add-ons and controller before decrementing for itself. Because
        /// those new requests are counted first, Loaded cannot fire between this model finishing
        /// and its dependents being requested.
        /// </summary>
        public void AsyLoaded(GameObject Ret, int index, string _id)
        {
            // A failed model counts as done, so the load still completes without it.
            if (null == Ret)
            {
                loadCount--;
                UnityEngine.Debug.LogError("AsyLoaded was wrong, GameObject Ret is null");
                AsyLoadEnd();
                return;
            }
            // A path loaded twice is stored once as the path and again as path_c, a third time as
            // path_c_c, so Add never meets a duplicate key.
            string modelPath = GetModelPath(m_Res.m_GOResSettings[index].m_ResPath);
            modelList.Add(modelPath, Ret);
            Ret.transform.localPosition = new Vector3(-1000, -1000, -1000);

            //添加影子特效
            var body = Ret.transform.FindChild("Body");
            if (body != null)
            {
                Body b = body.GetComponent<Body>();
                if (b != null && b.BlackShadow != null)
                {
                    RT_Assist.AddModelShadow(_id, b.BlackShadow.gameObject);
                }
            }

            //附加点、动画
            var tdata = m_Res.m_GOResSettings[index];
            if (tdata.m_AddOnes != null && tdata.m_AddOnes.Count > 0)
            {
                foreach (var addone in tdata.m_AddOnes)
                {
                    if (addone == null || string.IsNullOrEmpty(addone.m_ResPath))
                    {
                        continue;
                    }
                    // An empty parent path means the model root. If the named child is missing,
                    // the add-on is skipped and never counted. The parent is only checked for
                    // existence; the add-on is not attached to it here.
                    var parent = string.IsNullOrEmpty(addone.m_ParentPath) ? Ret.transform : Ret.transform.FindChild(addone.m_ParentPath);
                    if (parent != null)
                    {
                        loadCount++;
                        string path = addone.m_ResPath;
                        AsyGetResInst(addone.m_ResPath, (UnityEngine.Object asset) =>
                        {
                            AddOneAsyLoaded(asset as GameObject, path);
                        });
                    }
                }
            }
            if (!string.IsNullOrEmpty(tdata.m_AnimPath))
            {
                // A controller is requested only when the model has an Animator, and that Animator
                // is captured so ACAsyLoaded can assign the controller to it.
                Animator anim = Ret.GetComponentInChildren<Animator>();
                if (anim != null)
                {
                    loadCount++;
                    string path = tdata.m_AnimPath;
                    AsyGetResAC(tdata.m_AnimPath, (UnityEngine.Object asset) =>
                    {
                        ACAsyLoaded(asset as RuntimeAnimatorController, path, anim);
                    });
                }
            }
            // This model's own decrement comes last, after its dependents were counted.
            loadCount--;
            AsyLoadEnd();
        }

        /// <summary>
        /// Add-ons go into the same modelList as the models, with the same _c renaming for repeated
        /// paths.
        /// </summary>
        public void AddOneAsyLoaded(GameObject Ret, string path)
        {
            if (null == Ret)
            {
                Debugger.LogError(path);
                UnityEngine.Debug.LogError("AddOneAsyLoaded was wrong, GameObject Ret is null");
                loadCount--;
                AsyLoadEnd();
                return;
            }

            string modelPath = GetModelPath(path);
            modelList.Add(modelPath, Ret);
            Ret.transform.localPosition = new Vector3(-1000, -1000, -1000);

            loadCount--;
			AsyLoadEnd();
        }

        public void ACAsyLoaded(RuntimeAnimatorController Ret, string path, Animator anim)
        {
            if (null == Ret)
            {
                loadCount--;
                UnityEngine.Debug.LogError("ACAsyLoaded was wrong, GameObject Ret is null");
                AsyLoadEnd();
                return;
            }

            // The controller goes onto the captured Animator and is kept under a deduplicated key
            // for GetAsset and recycling.
            string acPath = GetACPath(path);
            anim.runtimeAnimatorController = Ret;
            AcList.Add(acPath, Ret);

            loadCount--;
			AsyLoadEnd();
        }

		/// <summary>
		/// Called after every decrement, so the last request to finish triggers Loaded.
		/// </summary>
		public void AsyLoadEnd()
		{
            if (loadCount == 0)
			{
				Loaded();
			}
		}

        public void Loaded()
        {
            isLoading = false;
            notifyLoaded(this);
        }

        /// <summary>
        /// During loading, notifyLoaded is replaced with RecycleAfterLoad, so the original listener
        /// is not told about the load. When loading ends, Recycle runs again with isLoading false
        /// and releases everything.
        /// </summary>
        public void Recycle()
        {
            if (isLoading)
            {
                notifyLoaded = RecycleAfterLoad;
                return;
            }
            ReCycleAsyRes();
        }
        #endregion
        #region private
        public void ReCycleAsyRes()
        {
            CheaperPoolManager.Instance.RecycleAndDestroy(animPrefab);
            foreach (string ac in AcList.Keys)
            {
                // The name is cut down to the file name without folder or extension before
                // recycling: "a/b/hero.prefab_c" gives endIndex at the dot, temp "a/b/hero", and
                // the name "hero".
                int startIndex = ac.LastIndexOf('/') + 1;
                int endIndex = ac.LastIndexOf('.');
                string temp = endIndex <= 0 ? ac : ac.Substring(0, endIndex);

                AcList[ac].name = temp.Substring(startIndex, temp.Length - startIndex);
                BundleLoaderManager.Instance.Recycle(AcList[ac]);
            }
            foreach (string model in modelList.Keys)
            {
                int startIndex = model.LastIndexOf('/') + 1;
                int endIndex = model.LastIndexOf('.');
                string temp = endIndex <= 0 ? model : model.Substring(0, endIndex);

                modelList[model].name = temp.Substring(startIndex, temp.Length - startIndex);
                Renderer[] renderers = modelList[model].GetComponentsInChildren<Renderer>();
                CheaperPoolManager.Instance.Recycle(modelList[model]);
            }
            // Emptying both maps afterwards means that a second recycle finds nothing left to
            // release.
            AcList.Clear();
            modelList.Clear();
        }

        public void RecycleAfterLoad(RT_AnimResource res)
        {
            Recycle();
        }
        #endregion

        #region model
        //------------------------------
        public void AsyGetResAC(string _Path, Action<UnityEngine.Object> callback)
        {
            // Controllers come from BundleLoaderManager by lowercased path without its extension,
            // so "Anim/Hero.controller" becomes "anim/hero"; a dot only at index 0 leaves the path
            // whole.
            string assetbundlePath = null;
            int lastPoint = _Path.LastIndexOf('.');
            string temp = lastPoint <= 0 ? _Path : _Path.Substring(0, lastPoint);
            assetbundlePath = (temp).ToLower();

            BundleLoaderManager.Instance.GetAsync(assetbundlePath, callback);
        }

        /// <summary>
        /// Models come from CheaperPoolManager by lowercased path, with the extension kept.
        /// </summary>
        public void AsyGetResInst(string _Path, Action<UnityEngine.Object> callback)
        {
            string assetbundlePath = null;

            assetbundlePath = (_Path).ToLower();

            CheaperPoolManager.Instance.Get(assetbundlePath, callback, GameAssetType.ACTOR);
        }

        /// <summary>
        /// Looks up the exact stored key and returns null when it is absent; copies of a repeated
        /// path sit under their _c keys.
        /// </summary>
        public GameObject GetResInst(string _Path)
        {
            if (modelList.ContainsKey(_Path))
            {
                GameObject gameObject = modelList[_Path];
                if (gameObject == null)
                {
                    UnityEngine.Debug.LogError("RT_AnimResource GetResInst GameObject " + _Path + " is null");
                }
                return gameObject;
            }

            return null;
        }

        /// <summary>
        /// Unlike GetResInst, the dictionary indexer throws KeyNotFoundException for a path that
        /// was never loaded.
        /// </summary>
        public RuntimeAnimatorController GetAsset(string _Path)
        {
            RuntimeAnimatorController ac = AcList[_Path];
            if (ac == null)
            {
                UnityEngine.Debug.LogError("RT_AnimResource GetAsset RuntimeAnimatorController " + _Path + " is null");                
            }
            return ac;
        }

        public string GetModelPath(string path)
        {
            string res = path;
            if (modelList.ContainsKey(path))
            {
                res = GetModelPath(path + "_c");
            }
            return res;
        }

        public string GetACPath(string path)
        {
            string res = path;
            if (AcList.ContainsKey(path))
            {
                res = GetACPath(path + "_c");
            }
            return res;
        }

        //------------------------------
        #endregion

        public GameObject GetPerfab()
        {
            return (GameObject)animPrefab;
        }
	}
}
