/*
 * Loads and caches animation resources by path, and builds the stage objects of one animation from
 * serialized configs. The static side keeps one RT_AnimResource per path: a later request for the
 * same path either joins the load in progress or, once loading is done, is called back a frame
 * later. Unload and Clear recycle entries. After Load, a coroutine instantiates each ResConfig
 * from the resource of the controller's _Path, applies animator controllers and add-ons, moves
 * renderers to the StoryCharacter layer, hands each object to the stage, and then sets State to 2.
 * OnAnimaFinish detaches the instances it buffered.
 */
using UnityEngine;
using System.Collections.Generic;

namespace RealTimeAnim
{

    public class RT_ResManager : MonoBehaviour
    {
        /// <summary>
        /// Load progress, as the LoadState values: the controller waits while it is at or below
        /// Loading.
        /// </summary>
        public enum LoadState
        {
            Non = 0,
            Loading = 1,
            Finish = 2,
        }

        /// <summary>
        /// Set to 0 by Load and to 2 when the coroutine ends; nothing here sets 1.
        /// </summary>
        public int State { get; private set; }

        [System.Serializable]
        public class AddOneConfig
        {
            public bool m_Active;
            public string m_ParentPath;
            public string m_ResPath;
        }

        [System.Serializable]
        public class ResConfig
        {
            public string m_ID;
            public string m_ResPath;
            public string m_AnimPath;
            public List<AddOneConfig> m_AddOnes = null;
        }

        public List<ResConfig> m_GOResSettings = new List<ResConfig>();

        private RT_AnimController m_Controller;




        /// <summary>
        /// Needs a controller that has a stage; otherwise State and the stored controller are left
        /// unchanged. The coroutine runs within this call up to its first yield.
        /// </summary>
        public void Load(RT_AnimController _Ctrller)
        {
            if (_Ctrller == null || _Ctrller.m_Stage == null)
            {
                return;
            }

            State = 0;

            m_Controller = _Ctrller;

            StartCoroutine(LoadRes_Interal());

        }


            private System.Collections.IEnumerator LoadRes_Interal()
        {
            // load go.
            if (m_GOResSettings != null && m_GOResSettings.Count > 0)
            {
                for (int i = 0, imax = m_GOResSettings.Count; i < imax; i++)
                {

                    GameObject tmpGO = GetResInstByResConfig(m_GOResSettings[i]);

                    if (tmpGO == null)
                    {
                        continue;
                    }
                    // Each object is handed to the stage inactive, under its config id.
                    tmpGO.SetActive(false);
                    m_Controller.m_Stage.AddInsGO(tmpGO, m_GOResSettings[i].m_ID);

                    // Yields a frame after items 0, 5, 10 and so on, which spreads the
                    // instantiation over frames. With 12 configs it waits after items 0, 5 and 10,
                    // then once more after the loop. An item that produced no object skips this
                    // check.
                    if (i % 5 == 0)
                    {
                        yield return null;
                    }
                }
                yield return null;
            }

            OnFinish();
        }

        void OnFinish()
        {

            State = 2;
        }
        /// <summary>
        /// Instances come from the resource of the controller's path, so Load must have set
        /// m_Controller and that resource must already be loaded. A missing instance falls back to
        /// a pooled default character.
        /// </summary>
        GameObject GetResInstByResConfig(ResConfig _Config)
        {
            GameObject gameObj = null;

            gameObj = GetResInst(_Config.m_ResPath);
            if (gameObj == null)
            {
                gameObj = GetDefaultResInst();
            }
            // The animator controller is swapped only when a path is set and both the Animator and
            // the asset exist.
            if (!string.IsNullOrEmpty(_Config.m_AnimPath))
            {
                Animator anim = gameObj.GetComponentInChildren<Animator>();
                if (anim != null)
                {
                    RuntimeAnimatorController tmpRAC = GetAsset(_Config.m_AnimPath);
                    if (tmpRAC != null)
                    {
                        anim.runtimeAnimatorController = tmpRAC;
                    }

                }
            }

            // add ones.
            if (_Config.m_AddOnes != null && _Config.m_AddOnes.Count > 0)
            {
                foreach (AddOneConfig addOne in _Config.m_AddOnes)
                {
                    if (addOne == null || string.IsNullOrEmpty(addOne.m_ResPath))
                    {
                        continue;
                    }

                    // An empty parent path attaches the add-on to the root; a child path that is
                    // not found skips the add-on.
                    Transform parent = (!string.IsNullOrEmpty(addOne.m_ParentPath) ? gameObj.transform.FindChild(addOne.m_ParentPath) : gameObj.transform);

                    if (parent == null)
                    {
                        continue;
                    }

                    GameObject tmpObj = GetResInst(addOne.m_ResPath);

                    if (tmpObj == null)
                    {
                        continue;
                    }

                   tmpObj.transform.SetParent(parent);

                    tmpObj.transform.localPosition = Vector3.zero;
                    tmpObj.transform.localRotation = Quaternion.identity;
                    tmpObj.transform.localScale = Vector3.one;

                    // FitSize runs only when the component had to be added; an existing component
                    // is left as it is.
                    ParticleSizeControl particleSizeControl= tmpObj.GetComponent<ParticleSizeControl>();
                    if(particleSizeControl == null)
                    {
                        particleSizeControl = tmpObj.AddComponent<ParticleSizeControl>();
                        particleSizeControl.FitSize();
                    }

                    tmpObj.SetActive(addOne.m_Active);
                }
            }

            Renderer[] repList = gameObj.GetComponentsInChildren<Renderer>();
            for (int i = 0, imax = repList.Length; i < imax; i++)
            {

               
                // Each renderer's original layer is recorded on the stage before the renderer
                // moves to the StoryCharacter layer.
                m_Controller.m_Stage.changeLayerMap.Add(repList[i].gameObject, repList[i].gameObject.layer);

                repList[i].gameObject.layer = LayerMask.NameToLayer("StoryCharacter");
            }

            return gameObj;
        }




        #region Interface functions


        /// <summary>
        /// Every instance returned by GetResInst, kept so that OnAnimaFinish can detach them.
        /// </summary>
        Queue<GameObject> m_ObjectBuffer = new Queue<GameObject>();

        public GameObject GetResInst(string _Path)
        {
            RT_AnimResource animResource = GetAnimResource(m_Controller._Path);        
            string name = GetModelName(_Path);
            GameObject gameObj = animResource.GetResInst(name);

            if (gameObj != null)
            {
                m_ObjectBuffer.Enqueue(gameObj);

                return gameObj;
            }

            return null;
        }

        /// <summary>
        /// Names already handed out by GetModelName. Nothing here removes them, so a repeated name
        /// keeps gaining suffixes for as long as this component lives.
        /// </summary>
        public List<string> modelNameList = new List<string>();

        public List<string> acNameList = new List<string>();

        public void OnAnimaFinish()
        {

            GameObject tmpObj = null;
            // Takes the buffered objects that still live off the stage.
            foreach (GameObject prefab in m_ObjectBuffer)
            {
                if (prefab != null)
                {
                    prefab.transform.SetParent(null);
                }
            }
            // Draining the queue forgets the objects without destroying them.
            while (m_ObjectBuffer.Count > 0)
            {
                tmpObj = m_ObjectBuffer.Dequeue();
            }
        }

        /// <summary>
        /// Resolves the controller name through GetAcName, so a repeated path gets _c suffixes.
        /// </summary>
        public RuntimeAnimatorController GetAsset(string _Path)
        {
            RT_AnimResource animResource = GetAnimResource(m_Controller._Path);
            string name = GetAcName(_Path);
            RuntimeAnimatorController controller = animResource.GetAsset(name);
            return controller;
        }

        public static GameObject GetDefaultResInst()
        {
            GameObject scr = TalnoRa.Cheaper.CheaperPoolManager.Instance.SynGet("Actor/Prefab/Player/2001_player_wuming".ToLower(), 2) as GameObject;
            return scr;
        }
        /// <summary>
        /// One entry per path, shared by every caller; an entry stays until UnloadAnimResource or
        /// ClearAnimResource recycles it.
        /// </summary>
        public static Dictionary<string, RT_AnimResource> loadAnimResouces = new Dictionary<string, RT_AnimResource>();

        /// <summary>
        /// A cached, loaded entry answers through a coroutine that calls back one frame later. An
        /// entry still loading adds the callback to notifyLoaded. An unknown path creates, starts
        /// and stores a new entry with the callback as its first listener.
        /// </summary>
        public static void LoadAnimResource(string _Path, System.Action<RT_AnimResource> callback)
        {
            if (loadAnimResouces.ContainsKey(_Path))
            {
                RT_AnimResource animResource = loadAnimResouces[_Path];
                if(!loadAnimResouces[_Path].isLoading)
                {
                    TalnoRa.CoroutineManager.Instance.StartCoroutine(CallbackAsync(callback, animResource));
                }
                else
                {
                    animResource.notifyLoaded += callback;
                }
            }
            else
            {
                RT_AnimResource animResource = new RT_AnimResource()
                {
                    animPath = _Path,
                    notifyLoaded = callback
                };
                animResource.BeginLoad();
                loadAnimResouces[_Path] = animResource;
            }
        }

        private static System.Collections.IEnumerator CallbackAsync(System.Action<RT_AnimResource> callback, RT_AnimResource resource)
        {
            yield return null;
            callback(resource);
        }

        public static void UnloadAnimResource(string _Path)
        {
            if(!loadAnimResouces.ContainsKey(_Path))
            {
                return;
            }

            loadAnimResouces[_Path].Recycle();
            loadAnimResouces.Remove(_Path);
        }

        /// <summary>
        /// Returns null for a path that was never requested or has been unloaded.
        /// </summary>
        public static RT_AnimResource GetAnimResource(string _Path)
        {
            if(!loadAnimResouces.ContainsKey(_Path))
            {
                return null;
            }

            return loadAnimResouces[_Path];
        }

        public static void ClearAnimResource()
        {
            foreach (var animResource in loadAnimResouces.Values)
            {
                if (animResource != null)
                {
                    animResource.Recycle();
                }
            }
            loadAnimResouces.Clear();
        }

        /// <summary>
        /// Returns path the first time, then path_c, then path_c_c, and so on. For example, the
        /// second call for "A" finds "A" listed and recurses with "A_c", which is new and is
        /// returned. Each level of recursion also adds its own name to the list.
        /// </summary>
        public string GetModelName(string path)
        {
            string result = path;
            if (modelNameList.Contains(path))
            {
                result = GetModelName(path + "_c");
            }
            modelNameList.Add(path);
            return result;
        }

        public string GetAcName(string path)
        {
            string result = path;
            if (acNameList.Contains(path))
            {
                result = GetAcName(path + "_c");
            }
            acNameList.Add(path);
            return result;
        }
        #endregion

        


    }
}
