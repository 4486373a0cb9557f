/*
 * Holds per-bundle configuration built by ResCfgTools: the bundle's path string, its recycle type
 * and a count of the assets stored in it. The constructor resolves the path string from the
 * bundle's id once. Every later answer is derived from that string: load paths come from
 * PathTools, and the logic and load types come from the path's first segment. Results are cached
 * in fields, so repeated calls do not reprocess the string.
 */
using System;
using SimpleJSON;
using LitJson;


namespace TalnoRa.Cheaper {
    public class AbLoadJsonCfg
    {
        public int id;
        public int s;
    }

    public class AbConfig : ConfigBase
    {
        /// <summary>
        /// Resolved from the string table in the constructor. It is string.Empty if the id is not
        /// registered, and then GetLogicType finds no matching segment.
        /// </summary>
        string abCfgPath;
        string abPath = string.Empty;
        string abAsyPath = string.Empty;
        AbRecycleType abRecycleType;

        public AbConfig(long resId)
        {
            this.resId = resId;
            // This is the only place the path string is read, so ResCfgTools.Init loads the string
            // table before it creates any bundle config.
            this.abCfgPath = ResCfgTools.GetStrById(resId);
        }

        /// <summary>
        /// Caches the async and sync paths separately. Each is computed on the first request for
        /// that mode; string.Empty in a field means that mode has not been computed yet.
        /// </summary>
        public string GetPath(bool isAsyn)
        {
            if (isAsyn)
            {
                if (abAsyPath == string.Empty)
                {
                    abAsyPath = PathTools.GetAsyLoadingPath(abCfgPath);
                }
                return abAsyPath;
            }
            if (abPath == string.Empty)
            {
                abPath = PathTools.GetSyncLoadingPath(abCfgPath);
            }
            return abPath;
        }

        public void SetAbRecycleType(AbRecycleType type)
        {
            abRecycleType = type;
        }
        public AbRecycleType GetAbRecycleType()
        {
            return abRecycleType;
        }

        /// <summary>
        /// ResCfgTools.CreateAssetConfig increments this once for each asset config that names this
        /// bundle.
        /// </summary>
        int assetcount = 0;

        public int GetAssetCount()
        {
            return assetcount;
        }

        public int IncAssetCount()
        {
            assetcount++;
            return assetcount;
        }

        AssetLogicType logicType = AssetLogicType.Default;

        /// <summary>
        /// Classifies by the first path segment and caches the result. For example, scene/x/artcfg
        /// gives SceneArtCfg. Default means not yet classified, so an unmatched path is classified
        /// again on every call.
        /// </summary>
        public AssetLogicType GetLogicType()
        {
            if (logicType != AssetLogicType.Default)
            {
                return logicType;
            }
            string[] pathParts = abCfgPath.Split('/');
            if (pathParts[0] == "ui")
            {
                logicType = AssetLogicType.UI;
            }
            else if (pathParts[0] == "actor")
            {
                logicType = AssetLogicType.Actor;
            }
            else if (pathParts[0] == "scene")
            {
                logicType = AssetLogicType.Scene;
                if (abCfgPath.Contains("artcfg"))
                {
                    logicType = AssetLogicType.SceneArtCfg;
                }
            }
            else if (pathParts[0] == "effect")
            {
                logicType = AssetLogicType.Effect;
            }
            else if (pathParts[0] == "animations")
            {
                logicType = AssetLogicType.Animation;
            }
            else if (pathParts[0] == "music" && abCfgPath.Contains("sound"))
            {
                logicType = AssetLogicType.MusicSound;
            }

            return logicType;
        }

        AbLoadType loadType = AbLoadType.Default;

        /// <summary>
        /// SceneArtCfg and MusicSound bundles load with LoadFromFile, and that answer is cached.
        /// Any other type gets LoadFromFileAsync, which is not stored, so the classification runs
        /// again on each call.
        /// </summary>
        public AbLoadType GetLoadType()
        {
            if (loadType != AbLoadType.Default)
            {
                return loadType;
            }
            if (GetLogicType() == AssetLogicType.SceneArtCfg ||
                GetLogicType() == AssetLogicType.MusicSound)
            {
                loadType = AbLoadType.LoadFromFile;
                return loadType;
            }
            return AbLoadType.LoadFromFileAsync;
        }

    }
}
