/*
 * Caches instantiated assets in per-path pools and preloads groups of assets. PoolDataConfig turns
 * a packed integer from the per-path strategy table into timing settings for each game quality,
 * and CheaperPoolManager, a lazily created singleton, hands those settings to each CheaperPool it
 * creates. Requests strip a ".ga" suffix, find or create the pool by loading the source asset
 * asynchronously or synchronously, and hand out an instance. Instances taken through SynGet are
 * recorded in usingObjects so Recycle can route them back to their pool. Tick runs queued tasks,
 * then about once a second ticks every pool and disposes those whose CanDestroy returns true.
 */
using UnityEngine;
using System.Collections.Generic;
using TalnoRa.Proxy;
using System;
using System.Resources;
using TalnoRa.Cheaper;
using RealTimeAnim;
using LitJson;
using Object = UnityEngine.Object;

/// <summary>
/// Holds the pool timing settings for one asset path, one OneConfig per game quality, plus a static
/// table of fixed defaults.
/// </summary>
public class PoolDataConfig
{
    private static float defaultMinusTime;
    private static float defaultDestroyTime;
    private static int   defaultMinSize;

    /// <summary>
    /// Builds the default table once: 30/120/1 at Unknown and Normal, halved times at Low (15/60/1)
    /// and doubled times at High (60/240/1); the minimum size is never scaled.
    /// </summary>
    static PoolDataConfig()
    {
        defaultMinusTime = 30f;
        defaultDestroyTime = 120f;
        defaultMinSize = 1;

        defaultQuality2Config = new Dictionary<GameConst.GameQuality, OneConfig>();
        OneConfig defaultConfig = new OneConfig(defaultMinusTime, defaultDestroyTime, defaultMinSize);
        defaultQuality2Config.Add(GameConst.GameQuality.Unknown, defaultConfig);
        defaultQuality2Config.Add(GameConst.GameQuality.Low, defaultConfig * 0.5f);
        defaultQuality2Config.Add(GameConst.GameQuality.Normal, defaultConfig);
        defaultQuality2Config.Add(GameConst.GameQuality.High, defaultConfig * 2);
    }
    /// <summary>
    /// The constructor fills all four qualities, so the indexer's fallback only triggers for other
    /// enum values.
    /// </summary>
    private Dictionary<GameConst.GameQuality, OneConfig> quality2Config = new Dictionary<GameConst.GameQuality, OneConfig>();

    /// <summary>
    /// configStr must be a decimal integer, since int.Parse throws on anything else; AddPool never
    /// passes empty text and uses a null config instead.
    /// </summary>
    public PoolDataConfig(string configStr)
    {
        if (SystemInfo.systemMemorySize < 2500)
        {
            defaultDestroyTime = 60f;
        }

        int config = int.Parse(configStr);

        // Bits 8 to 15 hold the shrink interval, bits 16 and up the destroy time, and bits 0 to 7
        // the minimum size. For example 7872002 = 120*65536 + 30*256 + 2 gives destroyTime 120,
        // minusTime 30 and minSize 2, so the two low fields are capped at 255.
        float minusTime = (config >> 8) & 0xFF;
        float destroyTime = (config >> 16);
        int   minSize = ((config) & 0xFF);

        OneConfig oneConfig = new OneConfig(minusTime, destroyTime, minSize);

        quality2Config.Add(GameConst.GameQuality.Unknown, oneConfig);
        quality2Config.Add(GameConst.GameQuality.Low, oneConfig * 0.5f);
        quality2Config.Add(GameConst.GameQuality.Normal, oneConfig);
        quality2Config.Add(GameConst.GameQuality.High, oneConfig * 2);
    }

    /// <summary>
    /// Looks up the settings for a quality, logging and falling back to Unknown when that quality
    /// has no entry.
    /// </summary>
    public OneConfig this[GameConst.GameQuality quality]
    {
        get
        {
            if (!quality2Config.ContainsKey(quality))
            {
                Debugger.LogError(@"Request one PoolConfig by unsupport quality :" + quality);
                quality = GameConst.GameQuality.Unknown; //默认其他的，都是这个配置
            }

            return quality2Config[quality];
        }
    }

    /// <summary>
    /// A value type, so the copy the * operator receives is independent, and scaling it never
    /// alters an entry already stored in a table.
    /// </summary>
    public struct OneConfig
    {
        private float _minusTime; //自动减少功能触发间隔时间(秒)
        private float _destroyTime; //计时器大于这个时间时，就会清理整个池子
        private int _minSize; //每次减少，池子减少到大小。一半，但是最小数量为配置的值。

        public OneConfig(float minusTime, float destroyTime, int minSize)
        {
            _minusTime = minusTime;
            _destroyTime = destroyTime;
            _minSize = minSize;
        }

        public float MinusTime { get { return _minusTime; } private set { _minusTime = value; } }
        public float DestroyTime { get { return _destroyTime; } private set { _destroyTime = value; } }
        public int MinSize { get { return _minSize; } private set { _minSize = value; } }

        /// <summary>
        /// Scales only the two times and keeps MinSize. Only OneConfig * float is defined, so
        /// writing the factor first does not compile.
        /// </summary>
        public static OneConfig operator *(OneConfig config, float factor)
        {//写法不支持相反顺序
            config.MinusTime *= factor;
            config.DestroyTime *= factor;

            return config;
        }
    }

    /// <summary>
    /// Built only by the static constructor; GetDefaultCfg reads it with the same Unknown fallback
    /// as the instance indexer.
    /// </summary>
    private static Dictionary<GameConst.GameQuality, OneConfig> defaultQuality2Config;
    public static OneConfig GetDefaultCfg(GameConst.GameQuality quality)
    {
        if (!defaultQuality2Config.ContainsKey(quality))
        {
            Debugger.LogError(@"Request one PoolConfig by unsupport quality :" + quality);
            quality = GameConst.GameQuality.Unknown; //默认其他的，都是这个配置
        }

        return defaultQuality2Config[quality];
    }
}

namespace TalnoRa.Cheaper
{ 
public partial class CheaperPoolManager
    {
        //根据路径对象池名称查找用的
        Dictionary<string, CheaperPool> pools = null;

        //实际使用中的对象，使用完毕后方便池子回收
        Dictionary<Object, string> usingObjects = null;

        /// <summary>
        /// Scratch list of pool keys, reused by CheckDisposePool so that removals happen after
        /// enumeration without allocating a new list on each sweep.
        /// </summary>
        List<string> temp = null;     //每次拿出来池子的时候用的List

        /// <summary>
        /// Maps an asset path to the packed config string read from AssetPool_mark.json. It is
        /// static, so it is filled by the first instance and shared by any later one.
        /// </summary>
        private static Dictionary<string, string> poolStrategy = null;   //写死的配置，动态修改配置太ex了
        /// <summary>
        /// Creates the manager on first access. Construction reads config files and registers with
        /// ioo.gameMain, so ioo.gameMain must already exist at that point.
        /// </summary>
        public static CheaperPoolManager Instance { 
            get {
                return instance ?? (instance = new CheaperPoolManager());
            }
        }
        private static CheaperPoolManager instance = null;

        /// <summary>
        /// Lazily creates a parent object parked at 9999 on each axis and kept across scene loads;
        /// Unity's null check also recreates it if it was destroyed.
        /// </summary>
        internal static GameObject poolContainer {
            get
            {
                if (mPoolContainer == null)
                {
					mPoolContainer = new GameObject("CheaperPoolContainer");
                    mPoolContainer.transform.position = new Vector3(9999, 9999, 9999);
                    GameObject.DontDestroyOnLoad(mPoolContainer);
                }
                return mPoolContainer;
            }
        }
        private static GameObject mPoolContainer;

        /// <summary>
        /// Seconds accumulated since the last pool sweep.
        /// </summary>
        private float count = 0;

        public CheaperPoolManager()
        {
            // Runs before the dictionaries are created. It only sets the task budget fields and
            // allConfigs, and it reads the current quality from ioo.gameMain.
            LoadPoolTaskConfig();

            //缓存池，缓存了物体
            pools = new Dictionary<string, CheaperPool>();
            usingObjects = new Dictionary<Object, string>();
            temp = new List<string>();

            if (poolStrategy == null)
            {
                poolStrategy = new Dictionary<string, string>();

                // Each JSON key is an asset path, and each value is turned into the string that
                // PoolDataConfig parses; a path absent here gets a pool with a null config.
                string text = ResourcesProxy.SynLoadText("Config/Assets/AssetPool_mark.json");
                JsonData cfgMap = JsonMapper.ToObject(text);

                foreach (var assetKey in cfgMap.Keys)
                {
                    string key = assetKey.ToString();
                    string value = cfgMap[key].ToString();

                    poolStrategy[key] = value;
                }
            }

            isHoldEffect = false;

            // From this point every quality change updates both the existing pools and the task
            // budget settings.
            ioo.gameMain.RegisterGameQualityUpdate(GameQualityChange);
        }

        //////////////////////////对外接口////////////////////////////////

        /// <summary>
        /// Lua获取的回调
        /// </summary>
        /// <param name="path"></param>
        /// <param name="callback"></param>
        public void Get(string path, string callback, int luaKey, int assetType)
        {
            // Adapts the call for Lua: the named Lua function receives luaKey, the object and the
            // type code, and the integer assetType is cast to GameAssetType.
            this.Get(path, (Object asset) =>
            {
                LuaScriptMgr.Instance.CallLuaFunction(callback, luaKey, asset, assetType);
            },
            (GameAssetType)assetType);
        }

        /// <summary>
        /// 对外提供资源异步获取方法
        /// </summary>
        /// <param name="path"></param>
        /// <param name="callback"></param>
        public void Get(string path, System.Action<Object> callback, GameAssetType assetType)
        {
            // Drops ".ga" and everything after its first occurrence, so "fx/hit.ga" and "fx/hit"
            // share one pool key.
            if (path.Contains(".ga"))
            {
                path = path.Substring(0, path.IndexOf(".ga"));
            }
            CheaperPool pool = GetPool(path);

            // With no pool yet, the source asset is loaded asynchronously, the pool is built from
            // it, and only then is the request queued.
            if (pool == null)
            {
                BundleLoaderManager.Instance.GetAsync(path, (asset) =>
                {
                    // A failed load reaches the caller as null; with no callback the failure is
                    // only logged.
                    if (asset == null)
                    {
                        if (callback != null)
                            callback(null);
                        else
                            Debugger.LogError("Asset load failure. Path is :" + path);
                        return;
                    }

                    // Another Get for the same path may have created the pool during this load, in
                    // which case AddPool keeps the existing asset and returns this one. Either way
                    // pools[path] exists afterwards.
                    AddPool(path, asset, assetType);
                    pool = pools[path];
                    AddOneTask(pool, callback);
                });
                return;
            }

            // Even when the pool is ready, the object is delivered through the task queue that
            // Tick processes, not returned here.
            AddOneTask(pool, callback);
        }

        /// <summary>
        /// 带有T型参数回调
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="path"></param>
        /// <param name="callback"></param>
        /// <param name="t"></param>
        public void Get<T>(string path, System.Action<Object, T> callback, GameAssetType assetType, T t)
        {
            // Captures t in the closure and passes it back unchanged with the object; a null
            // callback is allowed.
            this.Get(path, (Object asset) =>
            {
                if (callback != null)
                    callback(asset, t);
            }
            , assetType);
        }

        /// <summary>
        /// 对外提供同步获取方法
        /// 外部对象调用完毕后需要终止引用计算
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public Object SynGet(string path, int resType)
        {
            // Applies the same ".ga" stripping as Get, so both methods resolve to one pool key.
            if(path.Contains(".ga"))
            {
                path = path.Substring(0, path.IndexOf(".ga"));
            }
            // A pool can exist and still yield no instance. In that case the asset is loaded
            // synchronously again, and AddPool treats it as a duplicate, filling a missing source
            // asset or returning the extra one.
            Object instance = GetFromPool(path);

            if (instance == null)
            {
                Object asset = BundleLoaderManager.Instance.GetSync(path);
                if (asset != null)
                {
                    AddPool(path, asset, (GameAssetType)resType);
                    instance = pools[path].GetOne();
                }
            }

            // Registers the instance so Recycle can find its pool; Dictionary.Add throws if the
            // same object is already registered.
            if (instance != null)
                usingObjects.Add(instance, path);

            return instance;
        }
        
        /// <summary>
        /// 资源Tick
        /// </summary>
        public void Tick(float delta)
        {
            // Queued requests are served before the dispose sweep in the same frame.
            ProcessAllTask();
            CheckDisposePool(delta);
        }

        /// <summary>
        /// 回收对象+销毁
        /// </summary>
        /// <param name="instance"></param>
        public void RecycleAndDestroy(Object instance)
        {
            // Same routing as Recycle, but passes destroy=true to the pool's Recycle; an instance
            // that is not tracked is destroyed either way.
            PutBackInstance(instance, true);
        }

        /// <summary>
        /// 单独回收对应的对象
        /// </summary>
        /// <param name="instance"></param>
        public void Recycle(Object instance)
        {
            PutBackInstance(instance);
        }

        /// <summary>
        /// Invoked through the callback registered in the constructor; pool settings and task
        /// budget change together.
        /// </summary>
        private void GameQualityChange(GameConst.GameQuality newQuality)
        {
            ChangePoolConfig(newQuality);
            ChangePoolTaskConfig(newQuality);
        }

        ///////////////////////////////内部实现////////////////////////////

        private CheaperPool GetPool(string path)
        {
            CheaperPool pool = null;
            if (pools.TryGetValue(path, out pool))
            {
                return pool;
            }
            else
                return null;
        }

        /// <summary>
        /// Returns null both when no pool exists and when the pool's GetOne yields nothing; SynGet
        /// treats both cases as a reason to load.
        /// </summary>
        private Object GetFromPool(string path)
        {
            CheaperPool pool = null;
            if (pools.TryGetValue(path, out pool))
            {
                return pool.GetOne();
            }
            else
                return null;
        }

        /// <summary>
        /// Creates at most one pool per path. A second load of the same path only fills a missing
        /// source asset, or goes back to BundleLoaderManager.
        /// </summary>
        private void AddPool(string path, Object asset, GameAssetType assetType)
        {
            if (pools.ContainsKey(path))
            {
                //池子已存在，只补上原始资源，多余的资源还回去
                if (pools[path].asset == null)
                    pools[path].asset = asset;
                else
                    BundleLoaderManager.Instance.Recycle(asset);
            }
            else
            {
                string configStr;
                poolStrategy.TryGetValue(path, out configStr);
                // TryGetValue leaves configStr null for paths without a strategy entry, so those
                // pools get a null config.
                PoolDataConfig poolConfig = !string.IsNullOrEmpty(configStr) ? new PoolDataConfig(configStr) : null;
                pools[path] = new CheaperPool(poolConfig, asset, path, assetType);
            }
        }

        /// <summary>
        /// 每隔一秒检查一次池子，清理可以销毁的池子
        /// </summary>
        public void CheckDisposePool(float delta)
        {
            // The sweep runs once more than a second has built up, and the whole accumulated time,
            // for example 1.02, is passed to each pool. A large delta therefore triggers a sweep
            // at once.
            count += delta;
            if (count > 1f)
            {
                foreach (var kvp in pools)
                {
                    kvp.Value.Tick(count);
                    // Keys are only collected here, because removing from pools while enumerating
                    // it would throw.
                    if (kvp.Value.CanDestroy())
                        temp.Add(kvp.Key);
                }

                count = 0;

                for (int i = 0; i < temp.Count; i++)
                {
                    // Every collected key was present when it was collected, and removal happens
                    // only in this loop.
                    if (pools.ContainsKey(temp[i]))
                    {
                        CheaperPool pool = pools[temp[i]];
                        pools.Remove(temp[i]);
                        pool.Dispose();
                    }
                }

                temp.Clear();
            }
        }

        private void ChangePoolConfig(GameConst.GameQuality newQuality)
        {
            foreach (CheaperPool pool in pools.Values)
            {
                pool.GameQualityChange(newQuality);
            }
        }

        /// <summary>
        /// Routes an instance back to the pool recorded in usingObjects. The record is removed
        /// first, so a second Recycle of the same object finds no entry and destroys it.
        /// </summary>
        private void PutBackInstance(Object instance, bool destroy = false)
        {
            // ReferenceEquals skips only a true null; a Unity object that has already been
            // destroyed still goes through the routing.
            if (ReferenceEquals(instance, null))
                return;

            string path = null;
            if (usingObjects.TryGetValue(instance, out path))
            {
                usingObjects.Remove(instance);

                CheaperPool pool = null;
                if (pools.TryGetValue(path, out pool))
                {
                    pool.Recycle(instance, destroy);
                }
                else
                {
                    // The instance is tracked but its pool was disposed since, so there is nothing
                    // to return it to and it is destroyed.
                    Debugger.Log("资源被直接销毁1:" + instance.name);
                    GameObject.Destroy(instance);
                }
            }
            else
            {
                // Any object not found in usingObjects is destroyed rather than pooled.
                Debugger.Log("资源被直接销毁2:" + instance.name);
                GameObject.Destroy(instance);
            }
        }

        /// <summary>
        /// 标记池子销毁
        /// </summary>
        public void Destroy(string path)
        {
            // Only sets markedDestroy; the pool leaves the dictionary in a later CheckDisposePool
            // sweep once its CanDestroy returns true.
            CheaperPool pool = null;
            if (pools.TryGetValue(path, out pool))
            {
                pool.markedDestroy = true;
            }
        }

        /// <summary>
        /// True while EFFECT is held; only HoldPoolData and UnHoldPoolData set it.
        /// </summary>
        public bool isHoldEffect { get; private set;}

        /// <summary>
        /// Static and shared by all instances. A type is added at most once, so one UnHoldPoolData
        /// releases it however many holds came before.
        /// </summary>
        private static List<GameAssetType> holdPoolDatas = new List<GameAssetType>();
        public void HoldPoolData(GameAssetType assetType) {
            if (assetType == GameAssetType.EFFECT)
                isHoldEffect = true;

            if (!holdPoolDatas.Contains(assetType))
                holdPoolDatas.Add(assetType);
        }

        public void UnHoldPoolData(GameAssetType assetType) {
            if (assetType == GameAssetType.EFFECT)
                isHoldEffect = false;

            if (holdPoolDatas.Contains(assetType))
                holdPoolDatas.Remove(assetType);
        }

        /// <summary>
        /// Destroy only sets a flag on each effect pool and never changes the dictionary, so
        /// calling it inside the loop does not disturb the enumeration.
        /// </summary>
        public void ClearBattleEffect() {
            foreach (var kvp in pools) { 
                if (kvp.Value.assetType == GameAssetType.EFFECT) { 
                    Destroy(kvp.Key);
                }
            }
        }

        /// <summary>
        /// Maps a collect id to its loaded assets keyed by resKey. An entry appears as soon as
        /// loading starts and is removed by RecycleCollect.
        /// </summary>
        [NoToLua]
        public Dictionary<int,Dictionary<string, PreLoadAsset>> loadedCollects = new Dictionary<int, Dictionary<string, PreLoadAsset>>();
        /// <summary>
        /// Holds the first caller's callback per collect; it fires once every resKey has an entry.
        /// </summary>
        private Dictionary<int,Action<Dictionary<string, PreLoadAsset>>> loadedCallback = new Dictionary<int, Action<Dictionary<string, PreLoadAsset>>>();
        /// <summary>
        /// Loads every asset listed for a collect id and calls back with the resKey-to-asset map.
        /// Unknown ids and empty key lists get null at once. A repeat call for a registered collect
        /// gets the same dictionary immediately, even while loads are pending, and its callback is
        /// not stored.
        /// </summary>
        [NoToLua]
        public void GetCollect(int collectId,Action<Dictionary<string,PreLoadAsset>> callback)
        {
            var cfgs = ResCfgTools.GetAssetCollectConfigs();
            if (!cfgs.ContainsKey(collectId))
            {
                callback(null);
                return;
            }

            if (loadedCollects.ContainsKey(collectId))
            {
                callback(loadedCollects[collectId]);
                return;
            }

            CollectConfig collectcfg = cfgs[collectId];
            if (collectcfg.resKeys.Length == 0)
            {
                callback(null);
                return;
            }
               
            Dictionary<string, PreLoadAsset> out_assets = new Dictionary<string, PreLoadAsset>();

            // Registered before any load starts, so OnLoadedPreLoadAsset can add entries and
            // RecycleCollect can cancel the collect by removing it.
            loadedCollects[collectId] = out_assets;//不一样的是，assets是引用类型
            loadedCallback[collectId] = callback;
            
            // assetTypes is read with the same index, so it must be at least as long as resKeys.
            for (int i = 0; i < collectcfg.resKeys.Length; i++)
            {
                string resKey = collectcfg.resKeys[i];
                GameAssetType assetType = (GameAssetType)collectcfg.assetTypes[i];
                if (IsPoolAssetType(assetType))
                {
                    PreloadPoolAsset(resKey, assetType, collectcfg);
                }
                else if (assetType == GameAssetType.REAL_TIME_ANIM)
                {
                    // Records only that loading finished; the entry's asset is null for animation
                    // resources.
                    RT_ResManager.LoadAnimResource(resKey, delegate (RT_AnimResource asset)
                    {
                        OnLoadedPreLoadAsset(null, resKey, collectcfg, assetType);
                    });
                        
                }
                else if (assetType == GameAssetType.AB_TEXTURE)
                {
                    // With allUseResources set, no sprites are loaded here and the entry is
                    // recorded at once.
                    if (DebugSelector.allUseResources)
                    { 
                        OnLoadedPreLoadAsset(null, resKey, collectcfg, assetType);
                    }
                    else
                    { 
                        StreamingAssetLoader.Instance.GetAllSpriteAsync(resKey, (UnityEngine.Object[] assets) =>
                        {
                            OnLoadedPreLoadAsset(null, resKey, collectcfg, assetType);
                        });
                    }
                }
                else
                {
                    PreloadNotPoolAsset(resKey, assetType, collectcfg);
                }
            }
        }

        /// <summary>
        /// Warms the pool: one instance is requested, put straight back, and the collect entry
        /// still refers to it.
        /// </summary>
        private void PreloadPoolAsset(string resKey,GameAssetType assetType, CollectConfig collectcfg)
        {
            Get(resKey, (gameobject) =>
            {
                CheaperPool pool = GetPool(resKey);
                if (pool == null)
                {
                    // Only logged; the entry is still recorded so the collect can complete.
                    Debugger.LogError("出错了，pool找不到："+resKey);
                }
                else
                {
                    PutBackInstance(gameobject);
                }

                OnLoadedPreLoadAsset(gameobject, resKey, collectcfg, assetType);
            }, assetType);
        }

        private void PreloadNotPoolAsset(string resKey, GameAssetType assetType, CollectConfig collectcfg)
        {
            BundleLoaderManager.Instance.GetAsync(resKey, (asset) => {
                OnLoadedPreLoadAsset(asset, resKey, collectcfg, assetType);
            });
        }

        /// <summary>
        /// Records one loaded entry. Completion is counted by entries, so if resKeys lists a key
        /// twice both loads write one entry, Count stays below Length, and the callback does not
        /// fire.
        /// </summary>
        private void OnLoadedPreLoadAsset(UnityEngine.Object obj, string resKey, CollectConfig collectcfg, GameAssetType assetType)
        {
            int collectId = collectcfg.collectId;
            // The collect was recycled while this load was pending: its asset is released at once.
            if (!loadedCollects.ContainsKey(collectId))
            {
                // Builds a one-entry collect so RecycleCollect can release this single asset
                // through its usual type switch and then remove the id again.
                loadedCollects[collectId] = new Dictionary<string, PreLoadAsset>();
                loadedCollects[collectId][resKey] = new PreLoadAsset{ asset = obj, assetType = assetType, resKey = resKey};
                RecycleCollect(collectId);
                return;
            }
            loadedCollects[collectId][resKey] = new PreLoadAsset{ asset = obj, assetType = assetType, resKey = resKey};
            // With three resKeys, for example, the third arrival makes Count 3 and the stored
            // callback receives the full map.
            if (loadedCollects[collectId].Count == collectcfg.resKeys.Length && loadedCallback[collectId] != null)
            {
                loadedCallback[collectId](loadedCollects[collectId]);
            }
        }

        /// <summary>
        /// Actor, effect, UI and weapon assets go through pools; other types are loaded and
        /// released directly.
        /// </summary>
        private bool IsPoolAssetType(GameAssetType assetType)
        {
            if (assetType == GameAssetType.ACTOR 
                 || assetType == GameAssetType.EFFECT 
                 || assetType == GameAssetType.UI
                 || assetType == GameAssetType.WEAPON)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// One preloaded item. Its asset is null for animation and texture entries, and its type
        /// decides how RecycleCollect releases it.
        /// </summary>
        public class PreLoadAsset
        {
            public Object asset;
            public GameAssetType assetType;
            public string resKey = string.Empty;
        }
        /// <summary>
        /// Releases each item of a collect by its type and forgets the collect; unknown ids are
        /// ignored. Loads still pending for this id find no entry and release their asset when it
        /// arrives.
        /// </summary>
        public void RecycleCollect(int collectId)
        {
            if (!loadedCollects.ContainsKey(collectId))
                return;

            var collect = loadedCollects[collectId];

            var cfgs = ResCfgTools.GetAssetCollectConfigs();
            var collectcfg = cfgs[collectId];
            foreach (var item in collect.Values)
            {
                if (IsPoolAssetType(item.assetType))
                {
                    // The warmed copy went back to its pool when it loaded; the pool's sweep frees it.
                }
                else if (item.assetType == GameAssetType.REAL_TIME_ANIM)
                {
                    RT_ResManager.UnloadAnimResource(item.resKey);
                }
                else if (item.assetType == GameAssetType.AB_TEXTURE)
                {
                    StreamingAssetLoader.Instance.Recycle(item.resKey);
                }
                else
                {
                    BundleLoaderManager.Instance.Recycle(item.asset);
                }

                // Clears the reference in the shared entry, so a caller still holding the map sees
                // null instead of a released object.
                item.asset = null;
            }

            loadedCollects.Remove(collectId);
        }

        /// <summary>
        /// Forces an immediate sweep in which each pool's Tick receives 999 elapsed seconds.
        /// </summary>
        public void OnReceiveMemoryWarning()
        {
            CheckDisposePool(999);
        }

        /// <summary>
        /// Reads PoolTaskConfig as JSON whose keys are quality numbers as text, so "2" becomes
        /// (GameQuality)2, then applies the settings for the current quality.
        /// </summary>
        private void LoadPoolTaskConfig()
        {
            // Resources.Load returns null when the asset is missing, and calling ToString on that
            // null throws.
            string text = UnityEngine.Resources.Load("Config/Assets/PoolTaskConfig").ToString();
            allConfigs = new Dictionary<GameConst.GameQuality, PoolTaskConfig>();
            Dictionary<string, PoolTaskConfig> tmp = JsonMapper.ToObject<Dictionary<string, PoolTaskConfig>>(text);
            foreach(var kvp in tmp)
            {
                allConfigs.Add((GameConst.GameQuality)int.Parse(kvp.Key), kvp.Value);
            }
            ChangePoolTaskConfig(ioo.gameMain.GetGameQualityValue());
        }
        /// <summary>
        /// Plain public fields and a parameterless constructor, so JsonMapper can fill it from the
        /// JSON.
        /// </summary>
        public class PoolTaskConfig
        {
            public double InitMaxTimePerFrame;
            public double FinalMaxTimePerFrame;
            public double IncreaseTimePerFrame;
            public int CheckStopCount;
            public PoolTaskConfig() { }
            public PoolTaskConfig(double initMaxTimePerFrame, double finalMaxTimePerFrame, double increaseTimePerFrame, int checkStopCount)
            {
                this.InitMaxTimePerFrame = initMaxTimePerFrame;
                this.FinalMaxTimePerFrame = finalMaxTimePerFrame;
                this.IncreaseTimePerFrame = increaseTimePerFrame;
                this.CheckStopCount = checkStopCount;
            }
        }
        /// <summary>
        /// allConfigs[newQuality] throws KeyNotFoundException when the JSON has no entry for that
        /// quality; unlike PoolDataConfig there is no fallback to Unknown.
        /// </summary>
        private void ChangePoolTaskConfig(GameConst.GameQuality newQuality)
        {
            PoolTaskConfig config = allConfigs[newQuality];
            this.initMaxTimePerFrame = (float)config.InitMaxTimePerFrame;
            this.finalMaxTimePerFrame = (float)config.FinalMaxTimePerFrame;
            this.increaseTimePerFrame = (float)config.IncreaseTimePerFrame;
            this.checkStopCount = config.CheckStopCount;
        }

        /// <summary>
        /// Starting values, which the constructor replaces through LoadPoolTaskConfig.
        /// </summary>
        private float initMaxTimePerFrame = 0.02f;
        private float finalMaxTimePerFrame = 0.03f;
        private float increaseTimePerFrame = 0.001f;
        private int checkStopCount = 4;

        private Dictionary<GameConst.GameQuality, PoolTaskConfig> allConfigs;

    }
}

namespace TalnoRa.Cheaper
{
    /// <summary>
    /// Pairs a pool key with the callback that receives an object from that pool; a null key is
    /// logged but still stored.
    /// </summary>
    internal class TaskData
    {
        public readonly string PoolKey;
        public readonly System.Action<Object> Callback;

        public TaskData(string poolKey, System.Action<Object> callback)
        {
            if (poolKey == null)
            {
                Debugger.LogError("拿到的路径是空的!!!!");
            }

            PoolKey = poolKey;
            Callback = callback;
        }
    }
}
