/*
 * Describes assets and their dependencies as read from the asset table. AssetJsonConfig holds one
 * raw table row. AssetConfig.Init parses that row into ids and flags, and it packs a resource id
 * from the bundle's string id and the asset name's string id using ResIDStep. Dependency ids use
 * the same scale: ids below ResIDStep are bundles and the rest are assets, and they are resolved
 * lazily into AbConfig and AssetConfig arrays through ResCfgTools. ConfigBase carries the resource
 * id shared by bundle and asset configs.
 */
using System;
using SimpleJSON;
using LitJson;

namespace TalnoRa.Cheaper {
    public class AssetCfgConst
    {
        /// <summary>
        /// Scale that packs two string ids into one resource id: bundleStrId * ResIDStep +
        /// assetStrId. A bundle string id must stay below it, and any id below it denotes a bundle.
        /// </summary>
        public static readonly int ResIDStep = 1000000;
    }

    public class BundleInfo
    {
        public string bundleInfoKey;
        public AssetRecycleType asstRecycleType;
        public string path;
        public string assetname;
        public AssetType assetType;
        public AbRecycleType assetBundleRecycleType;
    }

    public class ResCfg
    {
        public BundleInfo entryInfo;
        public BundleInfo[] dpInfos;
    }

    public class AssetJsonConfig
    {
        public string n;
        public string a;
        public string t;
        public long[] d;
        public string p;
        public string m;
        public string s;
        public string c;
        public string l;

        /// <summary>
        /// Keys n, m, c and l are copied only when present and otherwise stay null; a, t, p and s
        /// are read unconditionally.
        /// </summary>
        public static AssetJsonConfig CreateBySimpleJSON(JSONNode node)
        {
            // Compares a type with itself, so it is always true and each entry of d is read with
            // AsLong.
            bool islong = typeof(long) == typeof(long);
            AssetJsonConfig _json = new AssetJsonConfig();
            JSONClass cls = node.AsObject;
            if (cls.ContainsKey("n")) _json.n = cls["n"];
            _json.a = cls["a"];
            _json.t = cls["t"];
            if (cls.ContainsKey("d"))
            {
                JSONNode dpnode = cls["d"];
                _json.d = new long[dpnode.Count];
                int i = 0;
                foreach (JSONNode child in dpnode.Childs)
                {
                    if (islong)
                    {
                        _json.d[i++] = child.AsLong;
                    }
                    else
                    {
                        _json.d[i++] = child.AsInt;
                    }
                }
            }
            _json.p = cls["p"];
            if (cls.ContainsKey("m")) _json.m = cls["m"];
            _json.s = cls["s"];
            if (cls.ContainsKey("c")) _json.c = cls["c"];
            if (cls.ContainsKey("l")) _json.l = cls["l"];
            return _json;
        }

        /// <summary>
        /// Example: a = "345" and p = "12" give 12 * 1000000 + 345 = 12000345. A bundle id at or
        /// above ResIDStep would overlap the asset part, so it is logged and Application.Quit is
        /// requested.
        /// </summary>
        public long GetResId()
        {
            long assetStrId = long.Parse(a);
            long abStrId = long.Parse(p);
            if (abStrId >= AssetCfgConst.ResIDStep)
            {
                Debugger.LogError(string.Format("AssetCfgTools,  abpathstrid {0} >= {1} ", abStrId, AssetCfgConst.ResIDStep));
                UnityEngine.Application.Quit();
            }
            return abStrId * AssetCfgConst.ResIDStep + assetStrId;
        }
    }

    public class ConfigBase
    {
        protected long resId;
        public long GetResId()
        {
            return resId;
        }
    }

    public class AssetConfig : ConfigBase
    {
        int assetnamestrid;
        int abpathstrid;
        public long[] dependAssetIds;
        AssetConfig[] dependAssets;
        AbConfig[] dependAbs;
        AssetType assettype;
        LoadType assetLoadType;
        AssetRecycleType assetRecycleType;
        bool entry;
        int masterAssetId;
        bool canDestroyImmediate;
        AbConfig abconfig;

        public void Init(AssetJsonConfig jsoncfg)
        {
            // Both ids are required; int.Parse throws on a null or non-numeric value.
            assetnamestrid = int.Parse(jsoncfg.a);
            abpathstrid = int.Parse(jsoncfg.p);
            // The cast to long happens before the multiply so that large bundle ids do not
            // overflow int. For example, 3000 * 1000000 is 3,000,000,000, which is past
            // int.MaxValue.
            resId = (long)abpathstrid * AssetCfgConst.ResIDStep + assetnamestrid;

            // The optional fields t, m and l leave their targets at the default, enum value 0 or
            // 0, when absent.
            if (jsoncfg.t != null)
            {
                assettype = (AssetType)int.Parse(jsoncfg.t);
            }
            dependAssetIds = jsoncfg.d;

            if (jsoncfg.m != null)
            {
                masterAssetId = int.Parse(jsoncfg.m);
            }
            if (jsoncfg.l != null)
            {
                assetLoadType = (LoadType)int.Parse(jsoncfg.l);
            }

            {
                // Bundle paths containing shader, /fonts/ or ui/ani/ make the asset NeverDestroy.
                // All other assets are DestroyWhenNoRef.
                string abname = ResCfgTools.GetStrById(abpathstrid);
                assetRecycleType = abname.Contains("shader") || abname.Contains("/fonts/") || abname.Contains("ui/ani/") ? AssetRecycleType.NeverDestroy : AssetRecycleType.DestroyWhenNoRef;
            }

            // Only the presence of c matters; its value is never read.
            if (jsoncfg.c != null)
            {
                canDestroyImmediate = true;
            }
        }

        public void SetAbConfig(AbConfig abcfg)
        {
            abconfig = abcfg;
        }

        public void SetEntry(bool entry)
        {
            this.entry = entry;
        }

        /// <summary>
        /// Builds both dependency arrays on first use through InitDepends. Once either array
        /// exists, the cached value is returned, so a kind with no entries stays null. An empty id
        /// array builds neither array, so InitDepends runs again on each call but produces nothing.
        /// </summary>
        public AssetConfig[] GetDependAssets()
        {
            if (dependAssets != null || dependAbs != null)
            {
                return dependAssets;
            }
            if (dependAssetIds == null)
            {
                return null;
            }
            else
            {
                InitDepends();
                return dependAssets;
            }
        }
        /// <summary>
        /// Follows the same lazy rule as GetDependAssets and returns the bundle half.
        /// </summary>
        public AbConfig[] GetDependAbs()
        {
            if (dependAssets != null || dependAbs != null)
            {
                return dependAbs;
            }
            if (dependAssetIds == null)
            {
                return null;
            }
            else
            {
                InitDepends();
                return dependAbs;
            }
        }

        /// <summary>
        /// Works in two passes: the first counts bundle and asset ids to size the arrays exactly,
        /// and the second fills them in order. Example: ids {7, 12000345} give a dependAbs of
        /// length 1 and a dependAssets of length 1. Bundle ids get an AbConfig created if none
        /// exists, while asset ids are only looked up and can resolve to null. Requires
        /// dependAssetIds to be non-null, and each call rebuilds both arrays.
        /// </summary>
        public void InitDepends()
        {
            int assetCount = 0;
            int abCount = 0;

            for (int i = 0; i < dependAssetIds.Length; i++)
            {
                if (dependAssetIds[i] < AssetCfgConst.ResIDStep)
                {
                    abCount++;
                }
                else
                {
                    assetCount++;
                }
            }
            if (assetCount > 0)
            {
                dependAssets = new AssetConfig[assetCount];
            }
            if (abCount > 0)
            {
                dependAbs = new AbConfig[abCount];
            }
            assetCount = 0;
            abCount = 0;
            for (int i = 0; i < dependAssetIds.Length; i++)
            {
                if (dependAssetIds[i] < AssetCfgConst.ResIDStep)
                {
                    dependAbs[abCount++] = ResCfgTools.GetOrCreateAbConfig(dependAssetIds[i]);
                }
                else
                {
                    dependAssets[assetCount++] = ResCfgTools.GetAssetConfig(dependAssetIds[i]);
                }
            }
        }

        void InitDependConfigs()
        {

        }

        public string GetAssetName()
        {
            return ResCfgTools.GetStrById(assetnamestrid);
        }
        /// <summary>
        /// Requires SetAbConfig to have been called, as ResCfgTools.CreateAssetConfig does; until
        /// then abconfig is null. GetLogicType has the same requirement.
        /// </summary>
        public string GetAssetAbPath(bool isAsyn)
        {
            return abconfig.GetPath(isAsyn);
        }

        public int GetAbResId()
        {
            return abpathstrid;
        }

        public int GetMasterAssetId()
        {
            return masterAssetId;
        }
        public AssetType GetAssetType()
        {
            return assettype;
        }
        public AssetRecycleType GetAssetRecycleType()
        {
            return assetRecycleType;
        }
        public bool IsEntry()
        {
            return entry;
        }
        /// <summary>
        /// Always false, so the asset tasks always load from the asset's bundle.
        /// </summary>
        public bool CanLazyLoad()
        {
            return false;
        }

        public bool CanDestroyImmediate()
        {
            return canDestroyImmediate;
        }

        public LoadType GetAssetLoadType()
        {
            return assetLoadType;
        }
        public AssetLogicType GetLogicType()
        {
            return abconfig.GetLogicType();
        }
    }
}
