/*
 * Caches sprites made from loaded textures in pools, one pool per photo type. Each entry carries a
 * reference count, and a pool evicts its oldest unused entries once it grows past its size limit.
 * PhotoPoolMgr is a lazily created singleton: it builds the pools from a JSON config or from fixed
 * defaults, then either serves a pooled sprite or asks the loader for the texture and wraps the
 * result in a PhotoSprite. It also maps each sprite back to its photo type, which is how
 * RecycleSprite finds the right pool. PhotoControlResPool indexes entries by key and by sprite and
 * keeps their order in a linked list; Get raises the count and GiveBack lowers it.
 */
using System;
using System.Collections.Generic;
using TalnoRa.Cheaper;
using LitJson;
using UnityEngine;

namespace PhotoControlNs
{
    public class PhotoPoolMgr
    {
        /// <summary>
        /// Created on first access to Instance; the constructor therefore runs once, when Instance
        /// is first used.
        /// </summary>
        private static PhotoPoolMgr instance = null;
        /// <summary>
        /// Keyed by photo type. Only types passed to InitPoolSize exist, and indexing any other
        /// type here throws KeyNotFoundException.
        /// </summary>
        private Dictionary<int, PhotoControlResPool> photoPools = new Dictionary<int, PhotoControlResPool>();
        /// <summary>
        /// Reverse map from sprite to photo type, used by RecycleSprite to find the right pool. An
        /// entry is removed when its PhotoSprite is disposed.
        /// </summary>
        private Dictionary<Sprite, int> photoSpriteCache = new Dictionary<Sprite, int>();
        
        public static PhotoPoolMgr Instance
        {
            get
            {
                if(instance == null)
                    instance = new PhotoPoolMgr();

                return instance;
            }
        }

        public PhotoPoolMgr()
        {
            object tTex = UnBundledLoadManager.Instance.GetText("Config/GameScatterJsonConfig.txt");
            UnBundledLoadManager.Instance.Recycle(tTex);
            
            string json = tTex == null ? null : tTex.ToString();
            if (string.IsNullOrEmpty(json))
            {
                // With no config text, five pools are created for types 0 to 4, using the sizes
                // given here.
                InitPoolSize (0, 50);
                InitPoolSize (1, 200);
                InitPoolSize (2, 50);
                InitPoolSize (3, 50);
                InitPoolSize( 4, 1);
            }
            else
            {
                JsonData bro = JsonMapper.ToObject (json);
                if (bro != null)
                {
                    JsonData configArray = bro ["PhotoPoolSize"];
                    if (configArray != null) {
                        // The array position is the photo type, so [50, 200] gives type 0 a size
                        // of 50 and type 1 a size of 200.
                        for (int i = 0; i < configArray.Count; i++) {
                            InitPoolSize (i, (int)configArray [i]);
                        }
                    }
                }
            }
        }

        public void GetPhotoSprite(string key, int photoType, Action<Sprite> callback,TextureFormat iosFormat=TextureFormat.ARGB32,TextureFormat androidFormat=TextureFormat.ARGB32)
        {
            // The escaped key is used for both the pool lookup and the loader request, so both
            // refer to the same string.
            key = Uri.EscapeUriString(key);

            // On a hit, Get has already raised the entry's count, and the callback runs before
            // this method returns.
            Sprite sp = GetFromPool(key, photoType);
            if(sp != null)
            {
                callback(sp);
                return;
            }

            // On a miss, the loader is asked for a texture. A null asset reaches the callback as
            // null and nothing is pooled.
            SingleFileWWWLoaderManager.Instance.Get(key, (asset) =>
            {
                if(asset == null)
                {
                    callback(null);
                    return;
                }

                PhotoSprite photoSprite = AddToAssetPoolAndGetOne(key, photoType, asset);
                callback(photoSprite.sprite);
            }, GameAssetType.TEXTURE, true,iosFormat,androidFormat);
        }

        private PhotoSprite AddToAssetPoolAndGetOne(string key, int photoType, UnityEngine.Object asset)
        {
            PhotoControlResPool pool = photoPools[photoType];

            // If the key is already pooled, the existing entry is returned and its count raised by
            // Get; the newly delivered asset is not wrapped.
            if(pool.Contains(key))
            {
                // 这里减个1确保图片池里的PhotoSprite都是引用计数为1的，这样就可以通过从里面获取但不改变引用计数的方法
                // 来获取该PhotoSprite是否已经被释放了
                SingleFileWWWLoaderManager.Instance.Recycle(key);
                return pool.Get(key);
            }

            PhotoSprite textSprite = new PhotoSprite();
            textSprite.key = key;
            // The new entry starts at count 1 for the caller. Because it is not disposable, the
            // eviction run inside Add cannot choose it.
            textSprite.refCount = 1;
            textSprite.asset = asset;

            Texture2D tex = asset as Texture2D;
            // The asset must be a Texture2D, otherwise tex is null and reading its width throws.
            // The sprite covers the whole texture with a centred pivot.
            Sprite sp = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
            textSprite.sprite = sp;
            pool.Add(key, textSprite);

            // Sprite.Create makes a new object on every call, so this Add does not collide with an
            // existing key.
            photoSpriteCache.Add(sp, photoType);
            return textSprite;
        }

        private Sprite GetFromPool(string key, int photoType)
        {
            PhotoControlResPool pool = photoPools[photoType];
            if (pool != null)
            {
                if (pool.Contains(key))
                {
                    return pool.Get(key).sprite;
                }
            }

            return null;
        }

        public void RecycleSprite(Sprite sprite)
        {
            if(null == sprite)
            {
                return;
            }

            // Sprites not found in the cache, either from elsewhere or already disposed, are
            // ignored.
            int photoType = 0;
            if(photoSpriteCache.TryGetValue(sprite, out photoType))
            {
                photoPools[photoType].GiveBack(sprite);
            }
        }

        /// <summary>
        /// Each type may be initialised once; a second call for the same type throws.
        /// </summary>
        public void InitPoolSize(int photoType, int size)
        {
            if(photoPools.ContainsKey(photoType))
            {
                throw new Exception(string.Format("资源池{0}被重复初始化", photoType));
            }
            photoPools[photoType] = new PhotoControlResPool(size);
        }
        
        /// <summary>
        /// Unknown types are ignored. The new limit is not enforced immediately, only on the next
        /// Add or on a GiveBack that brings a count to zero.
        /// </summary>
        public void SetPoolSize(int photoType, int poolSize)
        {
            if (photoPools.ContainsKey(photoType))
            {
                photoPools[photoType].SetMaxSize(poolSize);
            }
        }

        /// <summary>
        /// Every entry with a count below 1, in every pool, is removed regardless of pool size.
        /// </summary>
        public void OnReceiveMemoryWarning()
        {
            foreach (var pool in photoPools)
            {
                pool.Value.CleanOnMemoryWarning();
            }
        }

        public void RemoveFromSpCahce(PhotoSprite photoSprite)
        {
            if(photoSpriteCache.ContainsKey(photoSprite.sprite))
            {
                photoSpriteCache.Remove(photoSprite.sprite);
            }
        }
    }
    
    /// <summary>
    /// A pooled sprite together with its key, asset and count of outstanding users; it becomes
    /// evictable once the count drops below 1.
    /// </summary>
    public class PhotoSprite : ICheckDisposable
    {
        public string key;
        public Sprite sprite;
        public UnityEngine.Object asset;
        public int refCount;

        public PhotoSprite()
        {
        }
        
        public bool IsDisposable()
        {
            return refCount < 1;
        }
        
        public void Dispose()
        {
            // The cache entry is removed first, because it is keyed by the sprite that is
            // destroyed and nulled on the next lines.
            PhotoPoolMgr.Instance.RemoveFromSpCahce(this);
            UnityEngine.Object.Destroy(sprite);
            sprite = null;
            asset = null;
            SingleFileWWWLoaderManager.Instance.Recycle(key);
        }
    }

    public class PhotoControlResPool
    {
        /// <summary>
        /// The limit is compared against the number of entries in spRefDictionary.
        /// </summary>
        private int m_nMaxSize;
        Dictionary<Sprite, PhotoSprite> spRefDictionary = new Dictionary<Sprite, PhotoSprite>();
        Dictionary<string, PhotoSprite> keyRefDictionary = new Dictionary<string, PhotoSprite>();
        /// <summary>
        /// Entries are kept in insertion order, with the oldest at the front; GetEldestEntry
        /// rotates in-use entries to the back.
        /// </summary>
        LinkedList<PhotoSprite> linkedList = new LinkedList<PhotoSprite>();
        /// <summary>
        /// Candidates are gathered here first, because removing from keyRefDictionary while
        /// enumerating it would throw.
        /// </summary>
        List<PhotoSprite> keysToNuke = new List<PhotoSprite>();

        public PhotoControlResPool(int maxSize)
        {
            m_nMaxSize = maxSize;
        }

        public bool Contains(string key)
        {
            return keyRefDictionary.ContainsKey(key);
        }

        public void Add(string key, PhotoSprite photoSprite)
        {
            if(keyRefDictionary.ContainsKey(key))
            {
                throw new Exception(string.Format("资源重复添加{0}", key));
            }

            linkedList.AddLast(photoSprite);
            keyRefDictionary.Add(key, photoSprite);
            spRefDictionary.Add(photoSprite.sprite, photoSprite);

            // Adding can evict only an older entry, since the new one arrives with a count of 1.
            RemoveEldestOne();
        }

        public PhotoSprite Get(string key)
        {
            PhotoSprite photoSprite = null;
            if(keyRefDictionary.TryGetValue(key, out photoSprite))
            {
                photoSprite.refCount++;// 必须放到这里，不然当一张图被用两次后，当资源池满的时候，可能会把正在用的图释放
                return photoSprite;
            }

            return null;
        }

        public void GiveBack(PhotoSprite photoSprite)
        {
            GiveBack(photoSprite.sprite);
        }

        public void GiveBack(Sprite sprite)
        {
            PhotoSprite photoSprite = null;
            if (spRefDictionary.TryGetValue(sprite, out photoSprite))
            {
                // PhotoSprite.Release 操作 和 PhotoControlResPool.RemoveEldestOne 可能触发的资源释放
                // 这个动作是同步操作，不存在问题。即如果释放时发现这个图被删除了呢，已经没这个图了呢？
                photoSprite.refCount--;

                // When a count reaches zero, the entry stays pooled for reuse unless the pool is
                // over its limit.
                if (photoSprite.refCount < 1)
                {
                    RemoveEldestOne();
                }
            }
        }

        private void RemoveEldestOne()
        {
            // At most one entry is removed per call. For example, after SetMaxSize lowers the
            // limit from 50 to 10, a full pool shrinks by one entry on each Add or zero-reaching
            // GiveBack.
            if (spRefDictionary.Count > m_nMaxSize)
            {
                PhotoSprite eldestEntry = GetEldestEntry();
                if (eldestEntry != null)
                {
                    Remove(eldestEntry);
                }
            }
        }

        public void SetMaxSize(int size)
        {
            m_nMaxSize = size;
        }

        public void CleanOnMemoryWarning()
        {
            foreach (PhotoSprite photoSprite in keyRefDictionary.Values)
            {
                if (photoSprite.IsDisposable())
                {
                    keysToNuke.Add(photoSprite);
                }
            }

            foreach (PhotoSprite photoSprite in keysToNuke)
            {
                Remove(photoSprite);
            }

            keysToNuke.Clear();
        }
 
        PhotoSprite GetEldestEntry()
        {
            // Walks from the front, moving each in-use node to the back. For example, with A(1),
            // B(0), C(1), A is moved to the back giving B, C, A, and B is returned. This rotation
            // persists even when null is returned.
            LinkedListNode<PhotoSprite> next = this.linkedList.First;
            if (next != null)
            {
                LinkedListNode<PhotoSprite> node = next;
                while (!IsDisposableItem(node.Value))
                {
                    linkedList.Remove(node);
                    linkedList.AddLast(node);
                    node = linkedList.First;
                    // Arriving back at the starting node means every entry was checked and each
                    // one is in use.
                    if (node == next)
                    {
                        // Linkedlist only contains non-disposable items.
                        return null;
                    }
                }
                return node.Value;
            }
            return null;
        }

        bool IsDisposableItem(PhotoSprite photoSprite)
        {
            return photoSprite.IsDisposable();
        }
 
        void Remove(PhotoSprite photoSprite)
        {
            if (photoSprite == null) return;
            try
            {
                linkedList.Remove(photoSprite);
                keyRefDictionary.Remove(photoSprite.key);
                spRefDictionary.Remove(photoSprite.sprite);

                // Dispose runs only after all three indexes have dropped the entry. Any exception
                // is logged and not rethrown.
                photoSprite.Dispose();
            }
            catch (Exception ex)
            {
                Debugger.LogError(string.Format("移除PhotoSprite出现异常:{0}", ex.ToString()));
            }
        }
    }
}
