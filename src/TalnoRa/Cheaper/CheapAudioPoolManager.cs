/*
 * Pools the objects that effect sounds play on and caches effect clips by name. Idle AudioSource
 * objects under the "BGM" root are kept in a small list and reused oldest first. Clips are looked
 * up in an LRUCache that counts users and unloads a clip through ResourcesProxy once no user holds
 * it. Both capacities come from poolCfg.json when the shared instance is first created.
 */
using UnityEngine;
using System.Collections.Generic;
using TalnoRa.Proxy;
using System;
using LitJson;

namespace TalnoRa.Cheaper
{
    /// <summary>
    ///  cachped audio clip
    /// </summary>
    public class CheapAudioPoolManager
    {
        private static CheapAudioPoolManager instance;
	    public static CheapAudioPoolManager Instance
        {
            get
            {
                return instance ?? (instance = new CheapAudioPoolManager());
            }
        }

        #region private funcs

        private const string audioPoolCfgFile = "Config/Music/poolCfg";
        /// <summary>
        /// InitCfg overwrites this before the cache is built, so the initial 15 never reaches
        /// LRUCache.
        /// </summary>
        private int audioClipPoolCapacity = 15;
        private int audioGameObjPoolCapacity = 5;
        private LRUCache audioClipPool;
        private GameObject musicRoot;
        private List<GameObject> audioGameObjPool;

        public CheapAudioPoolManager()
        {
            InitCfg();
            // InitCfg must run before this line so the cache gets the configured capacity.
            audioClipPool = new LRUCache(audioClipPoolCapacity, UnLoadClip);
            audioGameObjPool = new List<GameObject>();
            musicRoot = GameObject.Find("BGM");
        }
        #endregion

        #region GameObject pool
        /// <summary>
        /// create or take an idle audio gameobject
        /// </summary>
        /// <returns></returns>
        public GameObject GetAudioGameObj()
        {
            GameObject newGameObj;
            // New objects get an AudioSource and are parented under the "BGM" root found in the
            // constructor; pooled ones keep that parent and are only reactivated.
            if (audioGameObjPool.Count == 0)
            {
                newGameObj = new GameObject("audioObj");
                newGameObj.AddComponent<AudioSource>();
                newGameObj.transform.SetParent(musicRoot.transform);
                return newGameObj;
            }
            else
            {
                newGameObj = audioGameObjPool[0];
                audioGameObjPool.RemoveAt(0);
                newGameObj.SetActive(true);
                return newGameObj;
            }
        }

        /// <summary>
        /// recycle an audio gameobject
        /// </summary>
        /// <param name="obj"></param>
        public void RecycleAudioGameObj(GameObject obj)
        {
            // Up to the capacity, returned objects are deactivated and kept; beyond it they are
            // detached and destroyed.
            if (audioGameObjPool.Count < audioGameObjPoolCapacity)
            {
                obj.SetActive(false);
                audioGameObjPool.Add(obj);
            }
            else
            {
                obj.transform.parent = null;
                GameObject.Destroy(obj);
            }
        }
        #endregion

        #region AudioClip pool
        public void ChangeAudioClipPoolCapacity(int changeCap)
        {
            audioClipPool.ChangeCapacity(changeCap);
        }

        public AudioClip GetAudioClip(string fileName)
        {
            // A hit also raises the clip's use count. A miss loads through ResourcesProxy and
            // caches the clip with a count of one, while a failed load returns null and caches
            // nothing.
            AudioClip audio = audioClipPool.get(fileName);
            if (null != audio)
            {
                return audio;
            }
            audio = ResourcesProxy.GetAudioClip(fileName);
            if (audio != null)
            {
                audioClipPool.add(fileName, audio);
            }            
            return audio;
        }

        public void RecycleAudioClip(String fileName, AudioClip asset)
        {
            audioClipPool.Recycle(fileName, asset);
        }

        /// <summary>
        /// Destroys the idle pooled objects and unloads every clip still in the cache's list; the
        /// instance stays, and its cache unloads nothing after this.
        /// </summary>
        public void Dispose()
        {
            for (var i = 0; i < audioGameObjPool.Count; i++)
            {
                GameObject.Destroy(audioGameObjPool[i]);
            }

            audioClipPool.Clear();
            audioGameObjPool.Clear();
            musicRoot = null;

        }
        private void UnLoadClip(AudioClip asset)
        {
            if (null != asset)
            {
                ResourcesProxy.RecycleAudio(asset);
            }
        }
        #endregion

        #region
        LitJson.JsonData poolCfgJsonRootData;
        /// <summary>
        /// Each capacity falls back to 5 when its value does not parse as an integer.
        /// </summary>
        private void InitCfg()
        {
            var dataStr = ResourcesProxy.SynLoadText(audioPoolCfgFile + ".json");
            var rootData = LitJson.JsonMapper.ToObject(dataStr);
            poolCfgJsonRootData = rootData["data"];
            int cap = 0;
            if(int.TryParse(poolCfgJsonRootData["audioClipPoolCapacity"].ToString(), out cap))
            {
                audioClipPoolCapacity = cap;
            }
            else
            {
                audioClipPoolCapacity = 5;
            }
            cap = 0;
            if (int.TryParse(poolCfgJsonRootData["audioGameObjPoolCapacity"].ToString(), out cap))
            {
                audioGameObjPoolCapacity = cap;
            }
            else
            {
                audioGameObjPoolCapacity = 5;
            }
        }
        #endregion
    }
}
