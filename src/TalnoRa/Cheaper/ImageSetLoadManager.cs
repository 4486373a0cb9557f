/*
 * Loads sprite atlases, one per key, and hands out single sprites from them by name. The first
 * request for an atlas that is not loaded starts the load, and later requests for the same key
 * wait in inLoadingList; all are served in order when the sprites arrive. Requests for a loaded
 * atlas are answered one frame later through a coroutine. Each delivered sprite adds one to its
 * atlas's count and each Recycle takes one away. Tick checks about once a second and destroys
 * atlases whose count is at or below zero and which have been idle for more than 10 seconds.
 */
using System;
using System.Collections.Generic;
using TalnoRa;
using TalnoRa.Cheaper;
using UnityEngine;
using Object = UnityEngine.Object;

namespace TalnoRa.Cheaper
{
    public class ImageSetLoadManager
    {

        private static ImageSetLoadManager instance;
        /// <summary>
        /// One loaded atlas: its key, its sprites by name, and the time its count last reached
        /// zero.
        /// </summary>
        private class ImageSet
        {
            public string resKey;
            public Dictionary<string, Object> sprites;
            /// <summary>
            /// Set when the count drops to zero; Tick compares it with Time.time for the 10-second
            /// idle rule.
            /// </summary>
            public float lastUseTime;
            /// <summary>
            /// When true, Dispose destroys the sprites itself; atlases from Load are built with
            /// false and released through the streaming loader instead.
            /// </summary>
            public bool isCreated;
            public void Dispose()
            {
                if (isCreated)
                {
                    foreach (Object o in sprites.Values)
                    {
                        Object.Destroy(o);
                    }
                }
                sprites.Clear();
                sprites = null;
            }
        }
        private struct GrayMatInfo
        {
            public string resKey;
            public Material mat;
            public int count;
        }
        /// <summary>
        /// A waiting request: the sprite name and the callback to get it.
        /// </summary>
        private struct LoadingMeta
        {
            public Action<Object> callback;
            public string name;
        }
        /// <summary>
        /// Seconds gathered across Tick calls, reset after each scan.
        /// </summary>
        private float count;
        /// <summary>
        /// Live count per atlas; it is +1 for each sprite delivered and -1 for each Recycle.
        /// </summary>
        private readonly Dictionary<ImageSet, int> cacheCount = new Dictionary<ImageSet, int>();

        private readonly Dictionary<string, ImageSet> resKey2ImageSet = new Dictionary<string, ImageSet>();

        /// <summary>
        /// Reverse map from a delivered sprite to its atlas, needed by Recycle.
        /// </summary>
        private readonly Dictionary<Object, ImageSet> sprite2ImageSet = new Dictionary<Object, ImageSet>();

        private readonly Dictionary<string, UnityEngine.Material> androidAlphaMat = new Dictionary<string, UnityEngine.Material>();

        /// <summary>
        /// Requests per key whose atlas is still loading; a key being present means a load is in
        /// flight.
        /// </summary>
        private static readonly Dictionary<string, List<LoadingMeta>> inLoadingList = new Dictionary<string, List<LoadingMeta>>();

        /// <summary>
        /// Atlases to destroy are gathered here first, because cacheCount cannot be changed while
        /// its keys are enumerated.
        /// </summary>
        private List<ImageSet> keysToNuke = new List<ImageSet>();

		public ImageSetLoadManager()
		{
		}

		public static ImageSetLoadManager Instance
		{
			get
			{
				return instance ?? (instance = new ImageSetLoadManager());
			}
		}

        public void Get(string resKey, string name, string loaderkey, string callback)
        {
            Get(resKey, name, (Object asset) => {
                // The Lua callback gets the sprite, loaderkey and name, in that order.
                LuaScriptMgr.Instance.CallLuaFunction(callback, asset, loaderkey, name);
            });
        }
        public void Get(string resKey, string name, Action<Object> callback)
        {
            if (resKey2ImageSet.ContainsKey(resKey))
            {
                ImageSet imageSet = resKey2ImageSet[resKey];
                Object o = null;
                if (imageSet.sprites.TryGetValue(name, out o))
                {
                    // Delivered on the next frame, so the callback never runs inside the Get call.
                    CoroutineManager.Instance.StartCoroutine(CallBackAsync(o, callback));
                    sprite2ImageSet[o] = imageSet;
                    cacheCount[imageSet] = cacheCount[imageSet] + 1;
                    return;
                }
            }
            else
            {
                LoadingMeta item = default(LoadingMeta);
                item.name = name;
                item.callback = callback;
                // Only the first request for a key starts a load; the others join its list.
                if (!inLoadingList.ContainsKey(resKey))
                {
                    inLoadingList[resKey] = new List<LoadingMeta>();
                    inLoadingList[resKey].Add(item);
                    Load(resKey, name);
                    return;
                }
                inLoadingList[resKey].Add(item);
            }
        }

        public void Recycle(Object sprite)
        {
            ImageSet imageSet;
            if (sprite2ImageSet.TryGetValue(sprite, out imageSet) && cacheCount.ContainsKey(imageSet))
            {
                cacheCount[imageSet] = cacheCount[imageSet] - 1;

                // Reaching zero starts the idle timer; a Get before Tick removes the atlas raises
                // the count again and keeps it.
                if (cacheCount[imageSet] <= 0)
                {
                    imageSet.lastUseTime = Time.time;
                }
            }
        }
        public void RecycleMaterial(Material mat)
        {

        }
        public void Tick(float delta)
        {
            count += delta;
            // With 0.016 s frames the scan runs about every 63 frames.
            if (count > 1f)
            {
                count = 0f;
                float time = Time.time;
                foreach (ImageSet imageSet in cacheCount.Keys)
                {
                    // Example: with count 0 and lastUseTime 20.0, the atlas is destroyed at the
                    // first scan after Time.time passes 30.0. lastUseTime starts at 0, so an atlas
                    // whose waiting requests all missed is removed once game time passes 10 s.
                    if (cacheCount[imageSet] <= 0 && time - imageSet.lastUseTime > 10f)
                    {
                        keysToNuke.Add(imageSet);
                    }
                }
                foreach (ImageSet imageSet in keysToNuke)
                {
                    DestroyImageset(imageSet);
                }
                keysToNuke.Clear();
            }
        }
        #region Private
        private void DestroyImageset(ImageSet imageSet)
        {
            cacheCount.Remove(imageSet);
            // The key is found by a linear search over resKey2ImageSet.
            using (Dictionary<string, ImageSet>.Enumerator enumerator = resKey2ImageSet.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    KeyValuePair<string, ImageSet> keyValuePair = enumerator.Current;
                    if (keyValuePair.Value == imageSet)
                    {
                        resKey2ImageSet.Remove(enumerator.Current.Key);
                        // The loop stops right after the removal, because a Dictionary enumerator
                        // may throw once the dictionary is changed.
                        break;
                    }
                }
            }
            using (Dictionary<string, Object>.Enumerator spriteEnumerator = imageSet.sprites.GetEnumerator())
            {
                while (spriteEnumerator.MoveNext())
                {
                    KeyValuePair<string, Object> spritePair = spriteEnumerator.Current;
                    // Removes the reverse entries so Recycle ignores sprites from the destroyed
                    // atlas.
                    if (sprite2ImageSet.ContainsKey(spritePair.Value))
                    {
                        sprite2ImageSet.Remove(spritePair.Value);
                    }
                }
            }
            // Atlases loaded through the streaming loader give their key back to it;
            // Resources-mode atlases are only disposed.
            if (!DebugSelector.allUseResources && !imageSet.isCreated)
            {
                StreamingAssetLoader.Instance.Recycle(imageSet.resKey);
            }
            imageSet.Dispose();
        }
        private void Load(string resKey, string name)
        {
            if (DebugSelector.allUseResources)
            {
                // Resources loads are synchronous, but the result is handed on a frame later so
                // callbacks run after Get returns in both modes.
                Sprite[] o = ResourcesLoader.LoadAll<Sprite>(resKey);
                CoroutineManager.Instance.StartCoroutine(ImageSetAsynCallback(resKey, o));
                return;
            }
            StreamingAssetLoader.Instance.GetAllSpriteAsync(resKey, delegate (Object[] assets)
            {
                OnImageSetLoaded(resKey, assets, false);
            });
        }
        public Material GetImagesetAlphaMat(string resKey)
        {
            Material result = null;
            // Always returns null.
            return result;
        }
        private void OnImageSetLoaded(string resKey, Object[] assets, bool isCreated = false)
        {
            ImageSet imageSet = new ImageSet
            {
                sprites = new Dictionary<string, Object>()
            };
            imageSet.isCreated = isCreated;
            for (int i = 0; i < assets.Length; i++)
            {
                Object obj = assets[i];
                // Names without a dot get ".png" added to the object's own name, so requests must
                // use the extended name, such as "icon.png" for an asset named "icon".
                if (!obj.name.Contains("."))
				{
                    obj.name = obj.name + ".png";
                }
                imageSet.sprites.Add(obj.name, obj);
            }
            imageSet.resKey = resKey;
            resKey2ImageSet.Add(resKey, imageSet);
            // The count starts at 0 and rises once for each waiting request that finds its sprite.
            cacheCount.Add(imageSet, 0);

            List<LoadingMeta> list = inLoadingList[resKey];
            foreach (LoadingMeta meta in list)
            {
                Object o = null;
                string key = meta.name;
                // A name missing from the atlas is logged and that request's callback is not
                // called.
                if (imageSet.sprites.TryGetValue(key, out o))
                {
                    sprite2ImageSet[o] = imageSet;
                    cacheCount[imageSet] = cacheCount[imageSet] + 1;
                    meta.callback(o);
                }
                else
                {
                    Debugger.LogError(string.Format("图集{0}中不存在Sprite {1}", resKey, meta.name));
                }
            }
            // Removing the list ends the in-flight state, so later requests for this key are
            // served from resKey2ImageSet.
            inLoadingList.Remove(resKey);
        }
        #endregion

        #region Coroution
        private System.Collections.IEnumerator ImageSetAsynCallback(string resKey, Object[] sprites)
        {
            // Waits one frame before doing its work.
            yield return null;
            OnImageSetLoaded(resKey, sprites);
        }
        private System.Collections.IEnumerator CallBackAsync(Object o, Action<Object> callback)
        {
            yield return null;
            callback(o);
        }
        #endregion
    }
}
