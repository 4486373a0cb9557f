/*
 * Keeps audio clips by name in least-recently-used order with a use count per entry, so evicting
 * an entry never unloads a clip that callers still hold. Entries live in cacheMap and lruList,
 * oldest first. An evicted entry that still has users moves to rubbish, and Recycle unloads it
 * through the handler once its count reaches zero, while get can revive it into the cache. get and
 * add lock on the instance; Recycle, ChangeCapacity and Clear take no lock.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace TalnoRa.Cheaper
{
    public class LRUCache
    {
        Dictionary<string, LRUCacheItem> cacheMap = new Dictionary<string, LRUCacheItem>();
        LinkedList<LRUCacheItem> lruList = new LinkedList<LRUCacheItem>();
        /// <summary>
        /// Evicted entries whose usingCount was above zero, waiting for Recycle to release their
        /// last user.
        /// </summary>
        Dictionary<string, LRUCacheItem> rubbish = new Dictionary<string, LRUCacheItem>();
        private int capacity;
        private event System.Action<AudioClip> RecycleResHandler;

        public LRUCache(int capacity, System.Action<AudioClip> recycleFunc)
        {
            this.capacity = capacity;
            RecycleResHandler += recycleFunc;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public AudioClip get(string key)
        {
            LRUCacheItem item;
            AudioClip res = null;
            if (cacheMap.TryGetValue(key, out item))
            {
                res = item.value;
                lruList.Remove(item);
                lruList.AddLast(item);
                item.AddRefCount();
            }
            else if (rubbish.TryGetValue(key, out item))
            {
                res = item.value;
                // Reviving an entry from rubbish evicts the least recently used entry, if any, even
                // when the cache is below capacity.
                if (lruList.Count > 0) RemoveFirst();
                lruList.AddLast(item);
                cacheMap.Add(key, item);
                item.AddRefCount();
                rubbish.Remove(key);
            }
            return res;
        }

        /// <summary>
        /// should check usingCount;
        /// using first; add second
        /// </summary>
        /// <param name="key"></param>
        /// <param name="val"></param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void add(string key, AudioClip val)
        {
            if (cacheMap.ContainsKey(key))
                return;
            if (cacheMap.Count >= capacity)
            {
                RemoveFirst();
            }
            LRUCacheItem item = new LRUCacheItem(key, val);
            lruList.AddLast(item);
            cacheMap.Add(key, item);
            item.AddRefCount();
        }

        /// <summary>
        /// firstly recycle from rubbish
        /// secondly recycle from cache
        /// </summary>
        /// <param name="key"></param>
        /// <param name="val"></param>
        public void Recycle(string key, AudioClip val)
        {
            if (rubbish.ContainsKey(key))
            {
                rubbish[key].RemoveRefCount();
                if (rubbish[key].usingCount == 0 && null != RecycleResHandler)
                {
                    RecycleResHandler(val);
                    rubbish.Remove(key);
                }
            }
            else if (cacheMap.ContainsKey(key))
            {
                cacheMap[key].RemoveRefCount();
            }
            else
            {
                Debugger.LogError("C#_CheapAudioPoolManager_audioPool Recycle error");
            }
        }

        /// <summary>
        /// Shrinking evicts the oldest lruList.Count - newCapacity entries, so 8 entries cut to 5
        /// loses three; with fewer entries than the new capacity none are evicted. A negative value
        /// is logged but still stored.
        /// </summary>
        public void ChangeCapacity(int newCapacity)
        {
            if (newCapacity < 0)
            {
                Debugger.LogError("[CheapAudioPoolManager:ChangeCapacity] new capacity less-than 0");
            }
            if (newCapacity < capacity)
            {
                int i = lruList.Count - newCapacity;
                for (var j = 0; j < i; j++)
                {
                    this.RemoveFirst();
                }
            }
            capacity = newCapacity;
        }

        /// <summary>
        /// Unloads the clip of every entry in lruList whatever its count, drops rubbish entries
        /// without unloading them, and removes the handler, so later evictions unload nothing.
        /// </summary>
        public void Clear()
        {
            int i = lruList.Count;
            for (int j = 0; j < i; j++)
            {
                var node = lruList.First;
                lruList.RemoveFirst();
                if (null != RecycleResHandler)
                {
                    RecycleResHandler(node.Value.value);
                }
            }
            lruList.Clear();
            cacheMap.Clear();
            rubbish.Clear();
            RecycleResHandler = null;
        }

        /// <summary>
        /// Callers must ensure lruList is not empty. With no users the clip is unloaded at once.
        /// Otherwise the entry moves to rubbish; if rubbish already holds that key, the users are
        /// added to the existing entry and the evicted item's clip goes to the handler.
        /// </summary>
        private void RemoveFirst()
        {
            LinkedListNode<LRUCacheItem> node = lruList.First;
            lruList.RemoveFirst();
            cacheMap.Remove(node.Value.key);
            if (node.Value.usingCount == 0)
            {
                if (null != RecycleResHandler)
                {
                    RecycleResHandler(node.Value.value);
                }
            }
            else
            {
                if (rubbish.ContainsKey(node.Value.key))
                {
                    rubbish[node.Value.key].usingCount += node.Value.usingCount;
                    if (null != RecycleResHandler)
                    {
                        RecycleResHandler(node.Value.value);
                    }
                }
                else
                {
                    rubbish.Add(node.Value.key, node.Value);
                }
            }
        }
    }

    internal class LRUCacheItem
    {
        public string key; 
        public AudioClip value;
        /// <summary>
        /// Number of callers holding the clip: raised by add and get, lowered by Recycle. Going
        /// below zero only logs an error, and the negative value is kept.
        /// </summary>
        public int usingCount;
        public LRUCacheItem(string k, AudioClip v)
        {
            key = k;
            value = v;
        }

        public void AddRefCount()
        {
            usingCount++;
        }

        public void RemoveRefCount()
        {
            usingCount--;
            if (usingCount < 0)
            {
                Debugger.LogError("C#_CheapAudioPoolManager_RemoveRefCount Error!!usingCount less then 0");
            }
        }
    }
}
