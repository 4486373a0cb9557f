/*
 * Loads a scene's art config, a SceneData stored with BinaryFormatter in a text asset under
 * Scene/Output/ArtCfg/. Results are cached by file name, and later loads of the same name return
 * the cached object without reading the asset again.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

public class CfgTool
{
    private const string cfgRoot = "Scene/Output/ArtCfg/";

    /// <summary>
    /// Nothing in this class removes entries, so results stay for the life of the process.
    /// </summary>
    static Dictionary<string, SceneData> _sceneDataDict = new Dictionary<string, SceneData>();

    public  static SceneData Load(string fileName)
    {
        if (_sceneDataDict.ContainsKey(fileName))
        {
            return _sceneDataDict[fileName];
        }
        // For example, fileName "Forest" reads Scene/Output/ArtCfg/Forest.txt.
        var cfgfilePath = string.Format("{0}{1}.txt", cfgRoot, fileName);

        TextAsset scriptReferenceFile = TalnoRa.Cheaper.UnBundledLoadManager.Instance.SynGetTextAsset(cfgfilePath);

        if (null == scriptReferenceFile)
        {
            // A missing asset is not cached, so the next call tries again.
            return null;
        }
     
        object data;
        Deserialize(scriptReferenceFile.bytes, out data);

        // The asset is handed back to the loader as soon as its bytes have been read.
        TalnoRa.Cheaper.UnBundledLoadManager.Instance.Recycle(scriptReferenceFile);
        // A failed or non-SceneData result is cached as null, so later calls for that name return
        // null without retrying.
        var sceneData = data as SceneData;
        _sceneDataDict.Add(fileName, sceneData);
        return sceneData;
    }

    public static void Save(SceneData data, string fileName)
    {
    }


    #region For serialize

    static void Serialize(object obj, out byte[] bytes)
    {
        bytes = default(byte[]);
        try
        {
            using (var ms = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(ms, obj);
                bytes = ms.ToArray();
            }
        }
        catch (Exception)
        {
            throw;
        }
    }

    /// <summary>
    /// Errors are logged and obj is left null, so callers get null instead of an exception.
    /// </summary>
    static void Deserialize(byte[] bytes, out object obj)
    {
        obj = default(object);
        try
        {
            using (var ms = new MemoryStream(bytes))
            {
                BinaryFormatter formatter = new BinaryFormatter();
                obj = formatter.Deserialize(ms);
            }
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
    }
    
    #endregion
}
