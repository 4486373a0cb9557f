/*
 * Loads assets straight from Resources through ResourcesLoader, without asset bundles. The text
 * and byte getters first look the key up with ResCfgTools.GetUnbundleResInfo and set the entry's
 * asset type before loading; the synchronous ones return null when the lookup fails. Audio,
 * generic asset and background music calls go straight to ResourcesLoader with no lookup. A loaded
 * value of the wrong type comes back as null, except for text, which falls back to an empty
 * string.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

namespace TalnoRa.Cheaper
{
    /// <summary>
    /// 不需要做ab处理的资源加载，资源必须放置在resources中是一个强制性的约束
    /// 用这一套处理加载比如直接加载特效、资源。。。
    /// </summary>
    public class UnBundledLoadManager
    {

        private static UnBundledLoadManager instance;

        public UnBundledLoadManager()
        {
        }

        public static UnBundledLoadManager Instance
        {
            get
            {
                // Created on first access and reused afterwards.
                return instance ?? (instance = new UnBundledLoadManager());
            }
        }

        public string GetText(string resKey)
        {
            ResCfg resInfo;
            bool r = ResCfgTools.GetUnbundleResInfo(resKey, out resInfo);
            if (!r)
            {
                // null means the key has no entry; an entry whose asset is neither a TextAsset nor
                // a string gives an empty string instead.
                return null;
            }
            string text = string.Empty;
            resInfo.entryInfo.assetType = AssetType.Text;
            object asset = ResourcesLoader.LoadSync(resKey);
            // The as-cast with Unity's bool conversion is true only for a TextAsset that is not
            // null or destroyed.
            if (asset as TextAsset)
            {
                text = ((TextAsset)asset).text;
            }
            else if (asset is string)
            {
                text = (string)asset;
            }
            return text;
        }
        public TextAsset SynGetTextAsset(string resKey)
        {
            ResCfg resInfo;
            bool r = ResCfgTools.GetUnbundleResInfo(resKey, out resInfo);
            if (!r)
            {
                return null;
            }
            resInfo.entryInfo.assetType = AssetType.Text;
            // null when the lookup fails or the loaded object is not a TextAsset.
            TextAsset assets = ResourcesLoader.LoadSync(resKey) as TextAsset;
            return assets;
        }
        public byte[] SynGetTextBytes(string resKey)
        {
            ResCfg resInfo;
            bool r = ResCfgTools.GetUnbundleResInfo(resKey, out resInfo);
            if (!r)
            {
                return null;
            }
            resInfo.entryInfo.assetType = AssetType.TextBytes;
            object asset = ResourcesLoader.LoadSync(resKey);
            byte[] bytes = null;
            // Accepts either a TextAsset's bytes or a raw byte array; anything else leaves the
            // result null.
            if (asset as TextAsset)
            {
                bytes = ((TextAsset)asset).bytes;
            }
            else if (asset is byte[])
            {
                bytes = ((byte[])asset);
            }
            return bytes;
        }

        public void GetTextAsync(string resKey, Action<string> callback)
        {
            ResCfg resInfo;
            // The lookup result is not checked here, unlike the synchronous getters.
            ResCfgTools.GetUnbundleResInfo(resKey, out resInfo);
            resInfo.entryInfo.assetType = AssetType.Text;
            ResourcesLoader.LoadAsync(resKey, delegate (object asset)
            {
                string text = string.Empty;
                if (asset as TextAsset)
                {
                    text = ((TextAsset)asset).text;
                }
                else if (asset is string)
                {
                    text = (string)asset;
                }
                // The callback always gets a string, empty when the asset is neither a TextAsset
                // nor a string.
                callback(text);
            });
        }

        public AudioClip GetAudioClip(string resKey)
        {
            AudioClip asset = ResourcesLoader.LoadSync(resKey) as AudioClip;
            return asset;
        }
        public void AsynGetBgMusicLoader(string resKey, Action<AudioClip> callback)
        {
            ResourcesLoader.GetBgMusic(resKey, callback);
        }

        public void RecycleBgMusic(AudioClip audio)
        {
            ResourcesLoader.RecycleBgMusic(audio);
        }
        public T GetAsset<T>(string resKey) where T : UnityEngine.Object
        {
            // No config lookup; an object of another type comes back as null.
            T asset = ResourcesLoader.LoadSync(resKey) as T;
            return asset;
        }
        public void GetAssetAsync<T>(string resKey, Action<T> callback) where T : UnityEngine.Object
        {
            ResourcesLoader.LoadAsync(resKey, delegate (object asset)
            {
                T resAsset = asset as T;
                callback(resAsset);
            });
        }
        public void Recycle(object asset)
        {
            // The release result is ignored.
            ResourcesLoader.Recycle(asset, delegate (bool b)
            {

            });
        }
    }
}
