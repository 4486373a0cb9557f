/*
 * Static registry of string ids, resource keys, asset configs, bundle configs and preload groups,
 * filled once by Init from tables loaded through ResourcesCfgLoader. Lookups of unknown ids return
 * string.Empty, 0 or null instead of throwing. GetOrCreateAbConfig creates bundle configs on
 * demand: from the bundle table, from each asset's bundle id and from dependency ids.
 * LoadAssetCollect and UnloadAssetCollect load or recycle every key in a preload group through
 * StreamingAssetLoader and track which groups are loaded.
 */
using System.Collections.Generic;
using System.IO;
using SimpleJSON;
using LitJson;
using System;

namespace TalnoRa.Cheaper
{
    public static class ResCfgTools
    {
        readonly static Dictionary<long, string> strId2Str = new Dictionary<long, string>();
        readonly static Dictionary<string, long> resKey2resId = new Dictionary<string, long>();
        readonly static Dictionary<long, AssetConfig> assetConfigs = new Dictionary<long, AssetConfig>();
        readonly static Dictionary<long, AbConfig> abConfigs = new Dictionary<long, AbConfig>();
        static Dictionary<string, ResCfg> unbundleResInfoDic = new Dictionary<string, ResCfg>();

        static Dictionary<int, CollectConfig> assetCollects = new Dictionary<int, CollectConfig>();
        public static List<int> loadedCollects = new List<int>();

        public static string GetStrById(long strid)
        {
            if (strId2Str.ContainsKey(strid))
            {
                return strId2Str[strid];
            }
            return string.Empty;
        }

        public static long GetResIdByKey(string resksy)
        {
            if (resKey2resId.ContainsKey(resksy))
            {
                return resKey2resId[resksy];
            }
            return 0;
        }

        public static AssetConfig GetAssetConfig(long assetResId)
        {
            if (assetConfigs.ContainsKey(assetResId))
            {
                return assetConfigs[assetResId];
            }
            return null;
        }

        public static AbConfig GetAbConfig(long abResId)
        {
            if (abConfigs.ContainsKey(abResId))
            {
                return abConfigs[abResId];
            }
            return null;
        }

        /// <param name="resKey">be like:ui/prefab/gui_loadingbar_main.prefab</param>
        public static bool GetUnbundleResInfo(string resKey, out ResCfg resCfg)
        {
            if (unbundleResInfoDic.TryGetValue(resKey, out resCfg))
            {
                return true;
            }

            resCfg = new ResCfg()
            {
                entryInfo = new BundleInfo()
                {
                    bundleInfoKey = resKey
                }
            };
            unbundleResInfoDic[resKey] = resCfg;
            return true;
        }

        /// <summary>
        /// String ids must load first, because AbConfig reads its path string in its constructor
        /// and AssetConfig.Init reads bundle names, and neither reads them again later. Preload
        /// groups are loaded even when allUseResources skips the tables.
        /// </summary>
        public static void Init()
        {
            if (!DebugSelector.allUseResources)
            {
                LoadStrIdCfg();
                LoadAssetBundleCfg();
                LoadAssetsConfig();
            }
            InitAssetCollects();
        }


        private static void LoadStrIdCfg()
        {
            JSONClass root = null;
            string abstrcfgpath = "Config/Assets/AssetCfg_id_byte.bytes";
            using (Stream stream = ResourcesCfgLoader.LoadStreamCfg(abstrcfgpath))
            using (BinaryReader reader = new BinaryReader(stream))
            {
                root = JSONNode.Deserialize(reader) as JSONClass;
            }
            // Keys are numeric strings parsed with int.Parse. For a repeated id, the first value
            // is kept and the repeat is logged.
            foreach (KeyValuePair<string, JSONNode> kv in root)
            {
                int strid = int.Parse(kv.Key);
                if (!strId2Str.ContainsKey(strid))
                {
                    strId2Str.Add(strid, kv.Value.Value);
                }
                else
                {
                    Debugger.LogError("AssetCfg_map_bytes 配置出现重复的id :" + strid);
                }
            }
        }


        private static void LoadAssetBundleCfg()
        {
            JSONArray root = null;
            string abstrcfgpath = "Config/Assets/Assetbundle_loadcfg_byte.bytes";
            using (Stream stream = ResourcesCfgLoader.LoadStreamCfg(abstrcfgpath))
            using (BinaryReader reader = new BinaryReader(stream))
            {
                root = JSONNode.Deserialize(reader) as JSONArray;
            }
            // Each row's s becomes the bundle's recycle type. Bundles not listed here keep the
            // DestroyWithUnloadAsset default from GetOrCreateAbConfig.
            foreach (JSONNode child in root.Childs)
            {
                int id = child["id"].AsInt;
                AbConfig cfg = GetOrCreateAbConfig(id);
                cfg.SetAbRecycleType((AbRecycleType)child["s"].AsInt);
            }
        }

        /// <summary>
        /// 加载资源配置表
        /// </summary>
        private static void LoadAssetsConfig()
        {
            JSONNode item = null;
            AssetJsonConfig[] assetJsonConfigs = null;

            string cfgpath = "Config/Assets/AssetCfg_map_byte.bytes";

            using (Stream stream = ResourcesCfgLoader.LoadStreamCfg(cfgpath))
            using (BinaryReader reader = new BinaryReader(stream))
            {
                item = JSONNode.Deserialize(reader);
                assetJsonConfigs = new AssetJsonConfig[item.Count];
            }

            int i = 0;
            foreach (JSONNode child in item.Childs)
            {
                assetJsonConfigs[i++] = AssetJsonConfig.CreateBySimpleJSON(child);
            }

            for (int i1 = 0; i1 < assetJsonConfigs.Length; ++i1)
            {
                AssetJsonConfig jsoncfg = assetJsonConfigs[i1];
                AssetConfig cfg = CreateAssetConfig(jsoncfg);
                // Rows with a key become entry assets that GetResIdByKey can find. A repeated key
                // is logged and keeps its first mapping, though the later config is still marked
                // as an entry.
                if (jsoncfg.n != null)
                {
                    if (resKey2resId.ContainsKey(jsoncfg.n))
                    {
                        Debugger.LogError("AssetCfgTools,  cfg_map has same reskey: id=" + jsoncfg.n);
                    }
                    else
                    {
                        resKey2resId.Add(jsoncfg.n, cfg.GetResId());
                    }
                    cfg.SetEntry(true);
                }
            }
        }

        /// <summary>
        /// A repeated resId keeps the first config in the registry. The new config is still
        /// returned, linked to its bundle and counted in that bundle's asset count.
        /// </summary>
        private static AssetConfig CreateAssetConfig(AssetJsonConfig jsonconfig)
        {
            AssetConfig cfg = new AssetConfig();
            cfg.Init(jsonconfig);
            if (!assetConfigs.ContainsKey(cfg.GetResId()))
            {
                assetConfigs.Add(cfg.GetResId(), cfg);
            }

            AbConfig abconfig = GetOrCreateAbConfig(cfg.GetAbResId());
            abconfig.IncAssetCount();
            cfg.SetAbConfig(abconfig);
            return cfg;
        }

        /// <summary>
        /// New bundle configs default to DestroyWithUnloadAsset; LoadAssetBundleCfg overwrites this
        /// for the bundles it lists.
        /// </summary>
        public static AbConfig GetOrCreateAbConfig(long abResId)
        {
            AbConfig cfg = GetAbConfig(abResId);
            if (cfg != null)
            {
                return cfg;
            }
            cfg = new AbConfig(abResId);
            cfg.SetAbRecycleType(AbRecycleType.DestroyWithUnloadAsset);
            abConfigs.Add(abResId, cfg);
            return cfg;
        }

        static void InitAssetCollects()
        {
            string json = ResourcesCfgLoader.LoadCfg("Config/Assets/AssetPreLoadCfg.json");
            CollectJsonCfg[] cfgs = JsonMapper.ToObject<CollectJsonCfg[]>(json);

            for (int i = 0; i < cfgs.Length; i++)
            {
                CollectConfig newCfg = new CollectConfig();
                newCfg.InitCfg(cfgs[i]);
                // A repeated collect id replaces the earlier group.
                assetCollects[newCfg.collectId] = newCfg;
            }
        }

        public static Dictionary<int, CollectConfig> GetAssetCollectConfigs()
        {
            return assetCollects;
        }

        /// <summary>
        /// An unknown group calls back false at once, and an already loaded group calls back true
        /// at once. Otherwise one GetAsync is started per key, and the shared counter calls back
        /// true when the completions reach the key count. The group is marked loaded as soon as the
        /// requests are issued, so a second call during loading reports true immediately. A group
        /// with no keys starts nothing and never calls back.
        /// </summary>
        public static void LoadAssetCollect(int collectId, Action<bool> callback)
        {
            if (!assetCollects.ContainsKey(collectId))
            {
                callback(false);
                return;
            }
            if (loadedCollects.Contains(collectId))
            {
                callback(true);
                return;
            }
            int count = 0;
            int collectCount = assetCollects[collectId].resKeys.Length;
            foreach (var reskey in assetCollects[collectId].resKeys)
            {
                StreamingAssetLoader.Instance.GetAsync(reskey, (gameobject) =>
                {
                    count++;
                    if (count >= collectCount)
                    {
                        callback(true);
                    }
                }, LoadType.Default);
            }
            loadedCollects.Add(collectId);
        }
        /// <summary>
        /// Recycles each key of a loaded group once and clears its loaded mark; ids not marked
        /// loaded are ignored.
        /// </summary>
        public static void UnloadAssetCollect(int collectId)
        {
            if (!loadedCollects.Contains(collectId))
            {
                return;
            }
            foreach (var reskey in assetCollects[collectId].resKeys)
            {
                StreamingAssetLoader.Instance.Recycle(reskey);
            }
            loadedCollects.Remove(collectId);
        }
    }
}
