/*
 * Loads single files by WWW, from a raw URL or from a path built by PathTools, and shares each
 * loaded asset among callers by reference count. Get answers from the cache at once, joins a
 * pending request for the same key, or queues a new one. StartLoad pulls from the queue while
 * fewer than five loads run. CheckLoad feeds every waiting callback, caches the result and starts
 * the next queued load. All state is static, so the singleton only routes calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TalnoRa;
using UnityEngine;
using TalnoRa.Cheaper;

public class SingleFileWWWLoaderManager 
{
    /// <summary>
    /// refCount counts Get results that have not yet been handed back through Recycle.
    /// </summary>
    class CacheAsset
    {
        public string resKey;
        public UnityEngine.Object asset;
        public int refCount = 0;
    }

    struct InLoadingData
    {
        public string resKey;
        public Action<UnityEngine.Object> callback;
        public GameAssetType assetType;
        public bool isUrl;
        public TextureFormat iosFormat;
        public TextureFormat androidFormat;
    }

    private const int MAX_LOADING_COUNT = 5;


    private static SingleFileWWWLoaderManager instance;


    /// <summary>
    /// Holds the callbacks waiting for each key, and the first entry's settings decide how the file
    /// is processed.
    /// </summary>
    private static readonly Dictionary<string, List<InLoadingData>> inLoadingList = new Dictionary<string, List<InLoadingData>>();

    private static readonly Dictionary<string, CacheAsset> cacheAssets = new Dictionary<string, CacheAsset>();
    
    private static readonly Dictionary<UnityEngine.Object, string> objRefDic = new Dictionary<UnityEngine.Object, string>();

    /// <summary>
    /// FIFO of loads not yet started, and only the first request for a key enters it.
    /// </summary>
    private static List<InLoadingData> loadingWaitList = new List<InLoadingData>();

    private static int currentLoadCount = 0;


    public static SingleFileWWWLoaderManager Instance
    {
        get
        {
            return instance ?? (instance = new SingleFileWWWLoaderManager());
        }
    }


    public void Get(string resKey , Action<UnityEngine.Object> callback,GameAssetType assetType, bool isUrl = false, TextureFormat iosFormat = TextureFormat.YUY2, TextureFormat androidFormat = TextureFormat.YUY2)
    {
        if (cacheAssets.ContainsKey(resKey))
        {
            // A cache hit counts as a new reference and calls back synchronously, before Get
            // returns.
            cacheAssets[resKey].refCount++;
            callback(cacheAssets[resKey].asset);
            return ;
        }

        InLoadingData data = new InLoadingData();
        data.resKey = resKey;
        data.callback = callback;
        data.assetType = assetType;
        data.isUrl = isUrl;
        data.iosFormat = iosFormat;
        data.androidFormat = androidFormat;

        if (!inLoadingList.ContainsKey(resKey))
        {
            inLoadingList[resKey] = new List<InLoadingData>();
            inLoadingList[resKey].Add(data);
            loadingWaitList.Add(data);
            StartLoad();
        }
        else
        {
            inLoadingList[resKey].Add(data);
        }
    }

    private void StartLoad()
    {
        // Each call starts at most one load, and every completion calls StartLoad again, which
        // keeps the queue draining.
        if (currentLoadCount >= MAX_LOADING_COUNT)
        {
            return ;
        }

        if (loadingWaitList.Count == 0)
        {
            return ;
        }

        InLoadingData data = loadingWaitList[0];
        loadingWaitList.RemoveAt(0);
        Load(data);
    }

    private void Load(InLoadingData data)
    {
        
        currentLoadCount++;
        string url = string.Empty;
        if (data.isUrl)
        {
            url = data.resKey;
        }
        else
        {
            url = PathTools.GetAsyLoadingPath(data.resKey);
        }
        
        WWW www = new WWW(url);

        CoroutineManager.Instance.StartCoroutine(CheckLoad(www, data.resKey));
    }

    private IEnumerator CheckLoad(WWW loader , string resKey)
    {
        while (!loader.isDone)
        {
            yield return null;
        }
        currentLoadCount--;

        UnityEngine.Object asset = null;
        List<InLoadingData> ls = inLoadingList[resKey];
        if (string.IsNullOrEmpty(loader.error))
        {
            InLoadingData firstData = ls[0];
            CacheAsset ca = new CacheAsset();
            // Only TEXTURE is handled; for other types asset stays null, and that null is still
            // cached and passed to the callbacks.
            switch (firstData.assetType)
            {
                case GameAssetType.TEXTURE:
                    {
                        // YUY2 is the default of both format parameters and means no conversion.
                        // Any other androidFormat re-encodes the downloaded texture into a new one
                        // and destroys the source.
                        if (firstData.androidFormat != TextureFormat.YUY2)
                        {
                            Texture2D sourceTexture = loader.texture;
                            asset = CreateTxtFromTexture2D(sourceTexture , firstData.androidFormat);
                            UnityEngine.Object.Destroy(sourceTexture);
                        }
                        else
                        {
                            asset = loader.texture;
                        }
                    }
                    break;
            }
            
            ca.resKey = resKey;
            ca.asset = asset;
            cacheAssets.Add(resKey, ca);
            // The entry gets one reference per waiting request, so each request must later call
            // Recycle once.
            ca.refCount += ls.Count;
            foreach (InLoadingData data in ls)
            {
                data.callback(asset);
            }
        }
        else
        {
            Debugger.LogError("{0} 加载失败", resKey);
            // On error nothing is cached, so a later Get for the same key loads again.
            foreach (InLoadingData data in ls)
            {
                data.callback(null);
            }
        }
        inLoadingList.Remove(resKey);
        loader.Dispose();

        StartLoad();
    }

    private Texture2D CreateTxtFromTexture2D(Texture2D txt, TextureFormat format)
    {
        // Copies the pixels by encoding the source to JPG and decoding those bytes into a texture
        // created with the requested format and no mipmaps.
        Texture2D inst = new Texture2D(txt.width, txt.height, format, false);

        byte[] data = txt.EncodeToJPG();

        inst.LoadImage(data);
        return inst;
    }


    /// <summary>
    /// 回收
    /// </summary>
    public void Recycle(string resKey)
    {
        CacheAsset ca;
        if (cacheAssets.TryGetValue(resKey, out ca))
        {
            ca.refCount--;
            // An unknown key is ignored. At zero the entry is dropped and the asset destroyed, so
            // callers must not use it after their last Recycle.
            if (ca.refCount < 1)
            {
                cacheAssets.Remove(resKey);
                UnityEngine.Object.Destroy(ca.asset);
                ca.asset = null;
            }
        }
    }


}
