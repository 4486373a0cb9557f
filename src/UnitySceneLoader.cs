/*
 * Downloads scene asset bundles by key with WWW and keeps one bundle per key until
 * RecycleSceneLevel unloads it. LoadSceneLevel records the caller's callback in inLoading and
 * starts a SceneLoader, and a coroutine polls that loader once per frame. LoadEnd then calls the
 * callback with a success flag, stores the bundle in sceneLevelAbs and clears the pending entry.
 * The callback's GameObject argument is always null.
 */
using TalnoRa;
using System;
using System.Collections.Generic;
using UnityEngine;

public class UnitySceneLoader
{
    private static UnitySceneLoader instance;
    public static UnitySceneLoader Instance 
    {
        get { return instance != null ? instance : (instance = new UnitySceneLoader()); }
    }

    /// <summary>
    /// Wraps one WWW download of the asset's bundle path; isDone turns true once the download has
    /// finished, after taking the bundle (null on error) and disposing the request.
    /// </summary>
    private class SceneLoader
    {
        private WWW loader;
        public string resKey;
        private AssetBundle ab;
        public SceneLoader(string key)
        {
            resKey = key;
            var resId = TalnoRa.Cheaper.ResCfgTools.GetResIdByKey(resKey);
            var assetCfg = TalnoRa.Cheaper.ResCfgTools.GetAssetConfig(resId);
            var url = assetCfg.GetAssetAbPath(true);
            loader = new WWW(url);
        }
        public bool isDone()
        {
            // After the first completed check the request is gone, so later calls return true at
            // once.
            if(loader == null) return true;
            if (loader.isDone)
            {
                if (string.IsNullOrEmpty(loader.error))
                    ab = loader.assetBundle;
                else
                    ab = null;
                loader.Dispose();
                loader = null;
                return true;
            }
            return loader.isDone;
        }
        public AssetBundle GetAb()
        {
            return ab;
        }
    }

    public void LoadSceneLevel(string resKey, Action<GameObject, bool> callback)
    {
        // A key already in sceneLevelAbs is answered with success without another download.
        if(sceneLevelAbs.ContainsKey(resKey))
        {
            callback(null, true);
            return;
        }

        // A second request during a download replaces the pending callback, so only the latest
        // caller is notified, and no second download starts.
        if(inLoading.ContainsKey(resKey))
        {
            Debugger.LogError("重复加载Scene" + resKey);
            inLoading[resKey] = callback;
            return;
        }

        inLoading[resKey] = callback;
        var resId = TalnoRa.Cheaper.ResCfgTools.GetResIdByKey(resKey);
        var assetCfg = TalnoRa.Cheaper.ResCfgTools.GetAssetConfig(resId);
        // The pending entry is removed before failing, so a later call for the key starts fresh.
        if(assetCfg == null)
        {
            Debugger.LogError(resKey + " assetConfig not exist");
            inLoading.Remove(resKey);
            callback(null, false);
            return;
        }
        
        SceneLoader sceneLoader = new SceneLoader(resKey);

        CoroutineManager.Instance.StartCoroutine(CheckLoader(sceneLoader));
    }

    private System.Collections.IEnumerator CheckLoader(SceneLoader loader)
    {
        if(loader != null)
        {
            while (!loader.isDone())
                yield return null;
            LoadEnd(loader);
        }
    }
    private void LoadEnd(SceneLoader loader)
    {
        string resKey = loader.resKey;
        AssetBundle ab = loader.GetAb();

        // If the key was recycled during the download, the bundle is unloaded instead of stored. A
        // failed download reports failure and stores a null bundle, which RecycleSceneLevel checks
        // for.
        if (inLoading.ContainsKey(resKey))
        {
            inLoading[resKey](null, ab != null);
            sceneLevelAbs[resKey] = ab;
            inLoading.Remove(resKey);
        }
        else if (ab != null)
        {
            ab.Unload(true);
        }
    }
    /// <summary>
    /// A stored bundle is unloaded together with its loaded objects and its key is forgotten, so a
    /// later LoadSceneLevel downloads the bundle again.
    /// </summary>
    public void RecycleSceneLevel(string resKey)
    {
        if(inLoading.ContainsKey(resKey))
        {
            inLoading.Remove(resKey);
        }
        if (sceneLevelAbs.ContainsKey(resKey))
        {
            if (sceneLevelAbs[resKey] != null)
                sceneLevelAbs[resKey].Unload(true);
            sceneLevelAbs.Remove(resKey);
        }
    }
    Dictionary<string, AssetBundle> sceneLevelAbs = new Dictionary<string, AssetBundle>();
    /// <summary>
    /// Pending downloads by key, each with the single callback to notify.
    /// </summary>
    Dictionary<string, Action<GameObject, bool>> inLoading = new Dictionary<string, Action<GameObject, bool>>();
}
