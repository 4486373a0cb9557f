using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using TalnoRa.Cheaper;

/// <summary>
/// Lua's entry to SceneLoader. Load reads the scene's ScenceLoadConfig (a BinaryFormatter text
/// asset under cfgRoot, as CfgTool reads the art config) and starts streaming; the rest hands on
/// to the loader.
/// </summary>
public class SceneLoaderProxy
{
    private const string cfgRoot = "Scene/Output/LoadCfg/";

    private SceneLoader m_Loader = new SceneLoader();

    public void Load(string name, Transform transform, string func, object passdata, float minx, float minz, float maxx, float maxz)
    {
        ScenceLoadConfig config = LoadConfig(name);
        if (config == null)
        {
            Debug.LogError("ScenceLoadConfig not found: " + name);
            return;
        }
        m_Loader.SetScenceLoadConfig(config, transform, func, passdata, minx, minz, maxx, maxz);
    }

    /// <summary>
    /// Hands the view rectangle on; uninstall 1 also ages and releases nodes out of view.
    /// </summary>
    public bool CheckBound(float minx, float minz, float maxx, float maxz, float time, int uninstall)
    {
        return m_Loader.CheckLoadChildNode(minx, minz, maxx, maxz, time, uninstall);
    }

    public bool CheckLoadChildForCameraMatrix(Camera camera)
    {
        return m_Loader.CheckLoadChildForCameraMatrix(camera);
    }

    public void LoadPK()
    {
        m_Loader.LoadPK();
    }

    public void LoadAll()
    {
        m_Loader.LoadAll();
    }

    public bool AutoLoadNode()
    {
        return m_Loader.AutoLoadNode();
    }

    /// <summary>
    /// Releases every node and lightmap of the scene.
    /// </summary>
    public void UnloadAll()
    {
        m_Loader.Clear();
    }

    /// <summary>
    /// Releases the scene and starts the next Load on a fresh loader.
    /// </summary>
    public void Clear()
    {
        m_Loader.Clear();
        m_Loader = new SceneLoader();
    }

    /// <summary>
    /// Half the view width per unit of distance (tan of half the vertical field of view times the
    /// aspect), so the view rectangle at distance d is d times this on each side.
    /// </summary>
    public float GetWidthPect(Camera camera)
    {
        if (camera == null)
        {
            return 0;
        }
        return Mathf.Tan(camera.fieldOfView * 0.5f * Mathf.Deg2Rad) * camera.aspect;
    }

    /// <summary>
    /// Pool path of the scene's first ground node, or empty.
    /// </summary>
    public static string GetGroundPath(string name)
    {
        ScenceLoadConfig config = LoadConfig(name);
        return config == null ? string.Empty : GetPath(config, config.m_PreGroundNodeList);
    }

    /// <summary>
    /// Pool path of the scene's first PK node, or empty.
    /// </summary>
    public static string GetPkPath(string name)
    {
        ScenceLoadConfig config = LoadConfig(name);
        return config == null ? string.Empty : GetPath(config, config.m_PrePKNodeList);
    }

    static string GetPath(ScenceLoadConfig config, PreLoadNode[] nodes)
    {
        if (nodes == null || nodes.Length == 0 || nodes[0] == null || config.m_NodePrefabList == null)
        {
            return string.Empty;
        }
        for (int i = 0; i < config.m_NodePrefabList.Length; i++)
        {
            if (config.m_NodePrefabList[i] != null && config.m_NodePrefabList[i].prefabkey == nodes[0].nodekey)
            {
                return config.m_NodePrefabList[i].spath;
            }
        }
        return string.Empty;
    }

    static ScenceLoadConfig LoadConfig(string name)
    {
        TextAsset asset = UnBundledLoadManager.Instance.SynGetTextAsset(string.Format("{0}{1}.txt", cfgRoot, name));
        if (asset == null)
        {
            return null;
        }
        ScenceLoadConfig config = null;
        try
        {
            using (MemoryStream ms = new MemoryStream(asset.bytes))
            {
                config = new BinaryFormatter().Deserialize(ms) as ScenceLoadConfig;
            }
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
        UnBundledLoadManager.Instance.Recycle(asset);
        return config;
    }
}
