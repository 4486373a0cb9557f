using System;
using UnityEngine;

/// <summary>
/// Streaming config of a large scene, read by SceneLoaderProxy and walked by SceneLoader: its
/// lightmaps, the node prefabs and where they hang, the ground and PK nodes loaded up front, the
/// bounds that decide which nodes are in view, and each node's per-child lightmap data. Saved with
/// BinaryFormatter like the scene art config (SceneData), so vectors are kept as plain floats.
/// </summary>
[Serializable]
public class ScenceLoadConfig
{
    public NodeLightmap[] m_NodeLightmapList;
    public NodePrefab[] m_NodePrefabList;
    public PreLoadNode[] m_PreGroundNodeList;
    public PreLoadNode[] m_PrePKNodeList;
    public NodeBound[] m_NodeBoundList;
    public NodeConfig[] m_NodeConfigList;
}

/// <summary>
/// One lightmap slot: index is its place in LightmapSettings.lightmaps, the names are the
/// unbundled texture keys of its far and near maps.
/// </summary>
[Serializable]
public class NodeLightmap
{
    public int index;
    public string farName;
    public string nearName;
}

/// <summary>
/// A node prefab: index is the child of the LightmapRootObj object it hangs under, spath its pool
/// path.
/// </summary>
[Serializable]
public class NodePrefab
{
    public int index;
    public string prefabkey;
    public string spath;
}

[Serializable]
public class PreLoadNode
{
    public string nodekey;
}

/// <summary>
/// World bounds of a node; boundkey is the node's prefab key.
/// </summary>
[Serializable]
public class NodeBound
{
    public string boundkey;
    public float minx;
    public float miny;
    public float minz;
    public float maxx;
    public float maxy;
    public float maxz;
}

[Serializable]
public class NodeConfig
{
    public string nodekey;
    public NodeChild[] m_NodeChildList;
}

/// <summary>
/// Lightmap data of one child (by index) of a node prefab; need 1 sets the scale-offset too.
/// </summary>
[Serializable]
public class NodeChild
{
    public int index;
    public int lightmapindex;
    public int need;

    public float x;
    public float y;
    public float z;
    public float w;

    public Vector4 lightmapScaleOffset
    {
        get
        {
            return new Vector4(x, y, z, w);
        }
        set
        {
            x = value.x;
            y = value.y;
            z = value.z;
            w = value.w;
        }
    }
}
