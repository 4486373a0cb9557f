/*
 * Streams a scene's sub-node prefabs in and out around a rectangle in the x/z plane, loading each
 * node's lightmaps before its prefab. SetScenceLoadConfig must be called first: it loads the
 * default lightmap, then maps prefab keys to slots under the object tagged LightmapRootObj and
 * preloads ground nodes and the nodes that overlap the starting rectangle. Each load runs from
 * LoadNodeResources through lightmap loading and a pool request into LoadResources, which parents
 * the instance and applies its lightmap data. Per-key dictionaries record what is loaded,
 * requested or waiting to be recycled. Nodes that leave the rectangle are destroyed after five
 * seconds of accumulated time, and Clear resets everything.
 */
using UnityEngine;
using System.Collections.Generic;
using TalnoRa;
using TalnoRa.Cheaper;

public class SceneLoader
{
    /// <summary>
    /// Pending recycle entry for a loaded node outside the rectangle: node is the pooled instance,
    /// waittime is the time added by UpdateRecycleTime, and key is the node's prefab key.
    /// </summary>
    public class WaitRecycleStruct
    {
        public Object node = null;
        public float waittime = 0.0f;
        public string key = string.Empty;
    }
    /// <summary>
    /// Maps a prefab key to the Transform slot under the lightmap root that receives its instance.
    /// </summary>
    Dictionary<string, Transform> m_ChildNodeList = new Dictionary<string, Transform>();
    /// <summary>
    /// Maps a prefab key to whether its instance is currently parented; set back to false when the
    /// node is recycled.
    /// </summary>
    Dictionary<string, bool> m_NodeLoadList = new Dictionary<string, bool>();
    /// <summary>
    /// Keys requested as preloads; CheckIsPreLoadEnd fires the Lua callback once every one of them
    /// is true.
    /// </summary>
    Dictionary<string, bool> m_PreNodeLoadList = new Dictionary<string, bool>();
    private Dictionary<string, bool> m_HasLoadList = new Dictionary<string, bool>();//prefabkey 此场景中曾经加载过的prefablist
    /// <summary>
    /// Maps a key to its loaded instance, which is what recycling returns to the pool.
    /// </summary>
    private Dictionary<string, Object> m_LoadObjectList = new Dictionary<string, Object>();
    private Dictionary<string, WaitRecycleStruct> m_WaitRecycleStructList = new Dictionary<string, WaitRecycleStruct>();
    /// <summary>
    /// Lightmaps each requested node needs; CheckLightmaps consults this so lightmaps shared with
    /// other nodes stay loaded.
    /// </summary>
    Dictionary<string, List<NodeLightmap>> m_LoadNodeLightmaplist = new Dictionary<string, List<NodeLightmap>>();
    /// <summary>
    /// Ground and PK keys are exempt from recycling in CheckRecycleAndDestroyNode.
    /// </summary>
    List<string> m_GroudKey = new List<string>();
    List<string> m_PKKey = new List<string>();
    private ScenceLoadConfig m_LoadConfig = null;
    private Transform m_Transform = null;
    /// <summary>
    /// Current view rectangle in x/z, overwritten by CheckLoadChildNode and read by CheckBound.
    /// </summary>
    private float m_Minx = 0;
    private float m_Minz = 0;
    private float m_Maxx = 0;
    private float m_Maxz = 0;
    private bool m_IsAllLoad = false;//是否所有子场景都已经优化下来，否则每过一段时间要进行检查释放
    /// <summary>
    /// Name of the Lua function to call when preloading ends; it is cleared after the call so it
    /// runs only once.
    /// </summary>
    private string m_Func = string.Empty;
    private object m_Passdata = null;
    //公用Lightmap
    private NodeLightmap m_DefautLightmap = null;
    /// <summary>
    /// Stores the config, rectangle and callback, and sizes the lightmap loader by the config's
    /// lightmap count, or 0 when there is none. The rest of setup waits until the default lightmap
    /// has loaded.
    /// </summary>
    public void SetScenceLoadConfig(ScenceLoadConfig config, Transform transform, string func, object passdata, float minx, float minz, float maxx, float maxz)
    {
        m_Transform = transform;
        m_LoadConfig = config;
        m_Func = func;
        m_Passdata = passdata;
        m_Minx = minx;
        m_Minz = minz;
        m_Maxx = maxx;
        m_Maxz = maxz;
        if (config.m_NodeLightmapList == null)
        {
            NewLightMapLoader.InitLightmaps(0);
        }
        else
        {
            NewLightMapLoader.InitLightmaps(config.m_NodeLightmapList.Length);
        }
        // Cleared here so preload keys left from an earlier config cannot hold back the new
        // callback.
        m_PreNodeLoadList.Clear();
        LoadDefaultLightmap(DefaultLMLoadedHandler);
    }

    /// <summary>
    /// Runs once the default lightmap is ready. InitChildNode must fill m_NodeLoadList before
    /// LoadGround and the rectangle check read it. Both must also register their preloads before
    /// CheckIsPreLoadEnd, which would otherwise see an empty list and call back at once. Passing
    /// time 0 and uninstallornot 0 skips recycling.
    /// </summary>
    private void DefaultLMLoadedHandler()
    {
        InitChildNode();
        LoadGround();
        CheckLoadChildNode(m_Minx, m_Minz, m_Maxx, m_Maxz, 0, 0, true);
        CheckIsPreLoadEnd();
    }

    private void LoadDefaultLightmap(System.Action loadedHandler)
    {
        // The default lightmap is the config entry whose index is 0; RecycleAndDestroyNode never
        // unloads it.
        m_DefautLightmap = GetNodeLightmap(0);
        List<NodeLightmap> cur = new List<NodeLightmap>();
        cur.Add(m_DefautLightmap);
        NewLightMapLoader lightmap = new NewLightMapLoader();
        lightmap.Load(cur, loadedHandler);
    }

    /// <summary>
    /// Uses the first object tagged LightmapRootObj, and each prefab entry's index picks its child
    /// slot. A repeated prefabkey makes Dictionary.Add throw.
    /// </summary>
    void InitChildNode()
    {
        if (m_Transform == null || m_LoadConfig == null || m_LoadConfig.m_NodePrefabList == null)
        {
            return;
        }
        GameObject[] objs = GameObject.FindGameObjectsWithTag("LightmapRootObj");
        if (objs.Length <= 0)
        {
            return;
        }
        Transform tran = objs[0].transform;
        if (tran == null)
        {
            return;
        }
        m_ChildNodeList.Clear();
        m_NodeLoadList.Clear();
        for (int i = 0; i < m_LoadConfig.m_NodePrefabList.Length; i++)
        {
            if (m_LoadConfig.m_NodePrefabList[i] == null)
            {
                continue;
            }
            Transform t = tran.GetChild(m_LoadConfig.m_NodePrefabList[i].index);
            if (t == null)
            {
                continue;
            }
            m_ChildNodeList.Add(m_LoadConfig.m_NodePrefabList[i].prefabkey, t);
            m_NodeLoadList.Add(m_LoadConfig.m_NodePrefabList[i].prefabkey, false);
        }
    }

    /// <summary>
    /// Ground nodes are loaded as preloads, and their keys are kept so they are never recycled;
    /// nodes already loaded are skipped.
    /// </summary>
    void LoadGround()
    {
        if (m_LoadConfig == null || m_LoadConfig.m_PreGroundNodeList == null)
        {
            return;
        }
        m_GroudKey.Clear();
        for (int i = 0; i < m_LoadConfig.m_PreGroundNodeList.Length; i++)
        {
            if (m_LoadConfig.m_PreGroundNodeList[i] == null)
            {
                continue;
            }
            if (m_NodeLoadList.ContainsKey(m_LoadConfig.m_PreGroundNodeList[i].nodekey) && m_NodeLoadList[m_LoadConfig.m_PreGroundNodeList[i].nodekey])
            {
                continue;
            }
            m_GroudKey.Add(m_LoadConfig.m_PreGroundNodeList[i].nodekey);
            LoadNodeResources(m_LoadConfig.m_PreGroundNodeList[i].nodekey, true);
        }
    }

    /// <summary>
    /// An empty preload list leaves nothing to wait for, so the callback fires immediately;
    /// otherwise it fires only when every preload key is true.
    /// </summary>
    void CheckIsPreLoadEnd()
    {
        if (m_PreNodeLoadList == null || m_PreNodeLoadList.Count == 0)
        {
            if (!string.IsNullOrEmpty(m_Func))
            {
                LuaScriptMgr.Instance.CallLuaFunction(m_Func, m_Passdata);
                m_Func = string.Empty;
                m_Passdata = null;
            }
            return;
        }
        foreach (string key in m_PreNodeLoadList.Keys)
        {
            if (!m_PreNodeLoadList[key])
            {
                return;
            }
        }
        if (!string.IsNullOrEmpty(m_Func))
        {
            LuaScriptMgr.Instance.CallLuaFunction(m_Func, m_Passdata);
            m_Func = string.Empty;
            m_Passdata = null;
        }
    }

    /// <summary>
    /// Returns without doing anything when the node has no config entry, so neither its lightmaps
    /// nor its prefab load. A new lightmap list replaces any earlier one for the key.
    /// </summary>
    void LoadNodeResources(string key, bool isPreLoad = false)
    {
        List<NodeLightmap> cur = GetLoadLightmap(key);
        if (cur == null)
        {
            return;
        }
        if (m_LoadNodeLightmaplist.ContainsKey(key))
        {
            m_LoadNodeLightmaplist[key] = cur;
        }
        else
        {
            m_LoadNodeLightmaplist.Add(key, cur);
        }
        // The preload entry is added before the lightmaps are requested, so the preload is waited
        // on even while its lightmaps are still loading.
        if (isPreLoad && !m_PreNodeLoadList.ContainsKey(key) && !string.IsNullOrEmpty(GetLoadPath(key)))
        {
            m_PreNodeLoadList.Add(key, false);
        }
        NewLightMapLoader lightmap = new NewLightMapLoader();
        // After the lightmaps arrive, the prefab is requested from the pool only if this key has
        // not already requested it. m_HasLoadList is set right after, so repeated calls made
        // before the asset arrives do not request it twice.
        lightmap.Load(cur, () =>
        {
            string spath = GetLoadPath(key);
            if (string.IsNullOrEmpty(spath))
            {
                return;
            }
            if (!m_HasLoadList.ContainsKey(key))
            {
                CheaperPoolManager.Instance.Get(spath, (asset) =>
                {
                    LoadResources(asset, spath);
                }, GameAssetType.SCENE);
            }
            m_HasLoadList[key] = true;
        });
    }

    /// <summary>
    /// Pool callback. The path is mapped back to a key through the first matching config entry.
    /// Instances with no key, no slot or an already-loaded key are returned to the pool and
    /// destroyed.
    /// </summary>
    void LoadResources(Object asset, string path)
    {
        if (asset == null)
        {
            return;
        }
        GameObject pfb = asset as GameObject;
        string key = GetLoadKey(path);
        if (string.IsNullOrEmpty(key))
        {
            CheaperPoolManager.Instance.RecycleAndDestroy(pfb);
            return;
        }
        if (!m_ChildNodeList.ContainsKey(key) || !m_NodeLoadList.ContainsKey(key))
        {
            CheaperPoolManager.Instance.RecycleAndDestroy(pfb);
            return;
        }
        if (m_NodeLoadList[key])//已经被加载
        {
            CheaperPoolManager.Instance.RecycleAndDestroy(pfb);
            return;
        }
        if (!m_LoadObjectList.ContainsKey(key))
        {
            m_LoadObjectList.Add(key, asset);
        }
        // With false, the prefab keeps its local position, rotation and scale relative to the slot
        // instead of its world placement.
        pfb.transform.SetParent(m_ChildNodeList[key], false);
        if (m_NodeLoadList.ContainsKey(key))
        {
            m_NodeLoadList[key] = true;
        }
        if (m_PreNodeLoadList.ContainsKey(key))
        {
            m_PreNodeLoadList[key] = true;
        }
        m_IsAllLoad = CheckIsAllNodeLoad();
        // Lightmaps are applied after parenting and before the preload check, so the callback runs
        // on nodes that are already lit.
        ApplyLightmap(key, pfb);
        CheckIsPreLoadEnd();
    }

    void ApplyLightmap(string key, GameObject pfb)
    {
        if (pfb == null)
        {
            return;
        }
        NodeConfig child = GetNodeChild(key);
        if (child == null || child.m_NodeChildList == null)
        {
            return;
        }
        for (int i = 0; i < child.m_NodeChildList.Length; i++)
        {
            if (child.m_NodeChildList[i] == null)
            {
                continue;
            }
            // Each child config entry indexes a direct child of the instance, which then gets that
            // entry's lightmap index and scale offset; need equal to 1 is passed as true.
            GameObject mObj = pfb.transform.GetChild(child.m_NodeChildList[i].index).gameObject;
            if (mObj == null)
            {
                continue;
            }
            NewLightMapLoader.ApplyInfos(child.m_NodeChildList[i].lightmapScaleOffset, mObj, child.m_NodeChildList[i].lightmapindex, child.m_NodeChildList[i].need == 1 ? true : false);
        }
    }

    /// <summary>
    /// Linear search of the prefab list. An unknown key gives an empty string, so LoadNodeResources
    /// neither registers a preload nor requests a prefab.
    /// </summary>
    string GetLoadPath(string key)
    {
        if (m_LoadConfig == null || m_LoadConfig.m_NodePrefabList == null)
        {
            return string.Empty;
        }
        for (int i = 0; i < m_LoadConfig.m_NodePrefabList.Length; i++)
        {
            if (m_LoadConfig.m_NodePrefabList[i] == null)
            {
                continue;
            }
            if (m_LoadConfig.m_NodePrefabList[i].prefabkey == key)
            {
                return m_LoadConfig.m_NodePrefabList[i].spath;
            }
        }
        return string.Empty;
    }

    /// <summary>
    /// Reverse of GetLoadPath; an unknown path gives an empty string, and LoadResources then
    /// destroys the instance.
    /// </summary>
    string GetLoadKey(string path)
    {
        if (m_LoadConfig == null || m_LoadConfig.m_NodePrefabList == null)
        {
            return string.Empty;
        }
        for (int i = 0; i < m_LoadConfig.m_NodePrefabList.Length; i++)
        {
            if (m_LoadConfig.m_NodePrefabList[i] == null)
            {
                continue;
            }
            if (m_LoadConfig.m_NodePrefabList[i].spath == path)
            {
                return m_LoadConfig.m_NodePrefabList[i].prefabkey;
            }
        }
        return string.Empty;
    }

    /// <summary>
    /// Collects the distinct lightmaps referenced by the node's children, skipping indexes that
    /// have no lightmap entry. Example: children with lightmap indexes 0, 2, 2 give the entries for
    /// 0 and 2.
    /// </summary>
    List<NodeLightmap> GetLoadLightmap(string key)
    {
        NodeConfig child = GetNodeChild(key);
        if (child == null || child.m_NodeChildList == null)
        {
            return null;
        }
        List<NodeLightmap> cur = new List<NodeLightmap>();
        for (int i = 0; i < child.m_NodeChildList.Length; i++)
        {
            if (child.m_NodeChildList[i] == null)
            {
                continue;
            }
            NodeLightmap lightmap = GetNodeLightmap(child.m_NodeChildList[i].lightmapindex);
            if (lightmap == null)
            {
                continue;
            }
            if (cur.Contains(lightmap))
            {
                continue;
            }
            cur.Add(lightmap);
        }
        return cur;
    }

    /// <summary>
    /// Matches on each entry's index field, not on its position in the array.
    /// </summary>
    NodeLightmap GetNodeLightmap(int index)
    {
        if (m_LoadConfig == null || m_LoadConfig.m_NodeLightmapList == null)
        {
            return null;
        }
        for (int i = 0; i < m_LoadConfig.m_NodeLightmapList.Length; i++)
        {
            if (m_LoadConfig.m_NodeLightmapList[i] == null)
            {
                continue;
            }
            if (m_LoadConfig.m_NodeLightmapList[i].index == index)
            {
                return m_LoadConfig.m_NodeLightmapList[i];
            }
        }
        return null;
    }

    NodeConfig GetNodeChild(string key)
    {
        if (m_LoadConfig == null || m_LoadConfig.m_NodeConfigList == null)
        {
            return null;
        }
        for (int i = 0; i < m_LoadConfig.m_NodeConfigList.Length; i++)
        {
            if (m_LoadConfig.m_NodeConfigList[i] == null)
            {
                continue;
            }
            if (m_LoadConfig.m_NodeConfigList[i].nodekey == key)
            {
                return m_LoadConfig.m_NodeConfigList[i];
            }
        }
        return null;
    }
    /// <summary>
    /// Starts loading only the first unloaded key, in dictionary order, on each call. The flag it
    /// returns reflects state before that asynchronous load finishes, so callers repeat the call
    /// until it returns true.
    /// </summary>
    public bool AutoLoadNode()
    {
        foreach (string key in m_NodeLoadList.Keys)
        {
            if (!m_NodeLoadList[key])
            {
                LoadNodeResources(key);
                break;
            }
        }
        m_IsAllLoad = CheckIsAllNodeLoad();
        return m_IsAllLoad;
    }

    /// <summary>
    /// Requests every node that is not yet loaded, without preload tracking.
    /// </summary>
    public void LoadAll()
    {
        if (m_LoadConfig == null || m_LoadConfig.m_NodePrefabList == null)
        {
            return;
        }
        for (int i = 0; i < m_LoadConfig.m_NodePrefabList.Length; i++)
        {
            if (m_LoadConfig.m_NodePrefabList[i] == null)
            {
                continue;
            }
            if (m_NodeLoadList.ContainsKey(m_LoadConfig.m_NodePrefabList[i].prefabkey) && m_NodeLoadList[m_LoadConfig.m_NodePrefabList[i].prefabkey])
            {
                continue;
            }
            LoadNodeResources(m_LoadConfig.m_NodePrefabList[i].prefabkey);
        }
    }

    /// <summary>
    /// PK keys are recorded even when already loaded, so all of them stay exempt from recycling;
    /// m_PKKey is rebuilt on each call.
    /// </summary>
    public void LoadPK()
    {
        if (m_LoadConfig == null || m_LoadConfig.m_PrePKNodeList == null)
        {
            return;
        }
        m_PKKey.Clear();
        for (int i = 0; i < m_LoadConfig.m_PrePKNodeList.Length; i++)
        {
            if (m_LoadConfig.m_PrePKNodeList[i] == null)
            {
                continue;
            }
            m_PKKey.Add(m_LoadConfig.m_PrePKNodeList[i].nodekey);
            if (m_NodeLoadList.ContainsKey(m_LoadConfig.m_PrePKNodeList[i].nodekey) && m_NodeLoadList[m_LoadConfig.m_PrePKNodeList[i].nodekey])
            {
                continue;
            }
            LoadNodeResources(m_LoadConfig.m_PrePKNodeList[i].nodekey);
        }
    }

    /// <summary>
    /// With uninstallornot equal to 1, nodes out of the new rectangle are queued and their timers
    /// advanced by time before loading.
    /// </summary>
    public bool CheckLoadChildNode(float minx, float minz, float maxx, float maxz, float time, int uninstallornot, bool isPreLoad = false)
    {
        // The new rectangle is stored first because both the recycle check and CheckBound read it.
        m_Minx = minx;
        m_Minz = minz;
        m_Maxx = maxx;
        m_Maxz = maxz;
        // Queueing runs before timers advance, so a node that has just left the rectangle already
        // receives this call's time.
        if (uninstallornot == 1)
        {
            CheckRecycleAndDestroyNode();
            UpdateRecycleTime(time);
        }
        m_IsAllLoad = CheckIsAllNodeLoad();
        // Once every node is loaded, only the recycling work above is done.
        if (m_IsAllLoad)
        {
            return true;
        }
        if (m_LoadConfig == null || m_LoadConfig.m_NodeBoundList == null)
        {
            return false;
        }
        for (int i = 0; i < m_LoadConfig.m_NodeBoundList.Length; i++)
        {
            if (m_LoadConfig.m_NodeBoundList[i] == null)
            {
                continue;
            }
            bool isin = CheckBound(m_LoadConfig.m_NodeBoundList[i]);
            if (isin)
            {
                // A node back inside the rectangle leaves the recycle queue, which cancels its
                // pending destruction.
                if (m_WaitRecycleStructList.ContainsKey(m_LoadConfig.m_NodeBoundList[i].boundkey))
                {
                    m_WaitRecycleStructList.Remove(m_LoadConfig.m_NodeBoundList[i].boundkey);
                }
                if (m_NodeLoadList.ContainsKey(m_LoadConfig.m_NodeBoundList[i].boundkey) && m_NodeLoadList[m_LoadConfig.m_NodeBoundList[i].boundkey])
                {
                    continue;
                }
                LoadNodeResources(m_LoadConfig.m_NodeBoundList[i].boundkey, isPreLoad);
            }
        }
        return m_IsAllLoad;
    }

    /// <summary>
    /// Tests whether the bound overlaps the current rectangle by intersecting the two; touching
    /// edges count. Example: bound x 0..10 against rectangle x 10..20 gives minx 10 and maxx 10,
    /// which passes.
    /// </summary>
    public bool CheckBound(NodeBound bound)
    {
        if (bound == null)
        {
            return false;
        }
        float minx = Mathf.Max(bound.minx, m_Minx);
        float minz = Mathf.Max(bound.minz, m_Minz);
        float maxx = Mathf.Min(bound.maxx, m_Maxx);
        float maxz = Mathf.Min(bound.maxz, m_Maxz);
        if (minx > maxx || minz > maxz)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Alternative to the rectangle test that loads nodes whose 3D box meets the camera frustum. It
    /// neither queues nor recycles anything.
    /// </summary>
    public bool CheckLoadChildForCameraMatrix(Camera camera)
    {
        if (m_IsAllLoad)
        {
            return true;
        }
        if (camera == null)
        {
            return false;
        }
        Plane[] planes = GeometryUtility.CalculateFrustumPlanes(camera);
        if (m_LoadConfig == null || m_LoadConfig.m_NodeBoundList == null)
        {
            return false;
        }
        for (int i = 0; i < m_LoadConfig.m_NodeBoundList.Length; i++)
        {
            if (m_LoadConfig.m_NodeBoundList[i] == null)
            {
                continue;
            }
            Bounds nodebound = new Bounds();
            nodebound.min = new Vector3(m_LoadConfig.m_NodeBoundList[i].minx, m_LoadConfig.m_NodeBoundList[i].miny, m_LoadConfig.m_NodeBoundList[i].minz);
            nodebound.max = new Vector3(m_LoadConfig.m_NodeBoundList[i].maxx, m_LoadConfig.m_NodeBoundList[i].maxy, m_LoadConfig.m_NodeBoundList[i].maxz);
            bool isIn = GeometryUtility.TestPlanesAABB(planes, nodebound);
            if (isIn)
            {
                if (m_NodeLoadList.ContainsKey(m_LoadConfig.m_NodeBoundList[i].boundkey) && m_NodeLoadList[m_LoadConfig.m_NodeBoundList[i].boundkey])
                {
                    continue;
                }
                LoadNodeResources(m_LoadConfig.m_NodeBoundList[i].boundkey);
            }
        }
        m_IsAllLoad = CheckIsAllNodeLoad();
        return m_IsAllLoad;
    }

    /// <summary>
    /// True when no node is pending, and also true for an empty list, such as before InitChildNode
    /// has filled it.
    /// </summary>
    public bool CheckIsAllNodeLoad()
    {
        foreach (bool isload in m_NodeLoadList.Values)
        {
            if (!isload)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Queues loaded nodes that are outside the rectangle and have both a bound and an instance,
    /// skipping ground and PK nodes. A new timer starts at zero, and a node already queued keeps
    /// its timer.
    /// </summary>
    void CheckRecycleAndDestroyNode()
    {
        foreach (string key in m_NodeLoadList.Keys)
        {
            if (m_PKKey.Contains(key))
            {
                continue;
            }
            if (m_GroudKey.Contains(key))
            {
                continue;
            }
            if (m_NodeLoadList[key])
            {
                NodeBound bound = GetNodeBound(key);
                if (bound == null)
                {
                    continue;
                }
                if (!m_LoadObjectList.ContainsKey(key) || m_LoadObjectList[key] == null)
                {
                    continue;
                }
                //判断Node是否在可视区域之外，如果在的话等几秒慢慢释放
                bool isIn = CheckBound(bound);
                if (!isIn && !m_WaitRecycleStructList.ContainsKey(key))
                {
                    WaitRecycleStruct s = new WaitRecycleStruct();
                    s.node = m_LoadObjectList[key];
                    s.waittime = 0.0f;
                    s.key = key;
                    m_WaitRecycleStructList.Add(key, s);
                }
            }
        }
    }

    NodeBound GetNodeBound(string key)
    {
        if (m_LoadConfig == null || m_LoadConfig.m_NodeBoundList == null)
        {
            return null;
        }
        for (int i = 0; i < m_LoadConfig.m_NodeBoundList.Length; i++)
        {
            if (m_LoadConfig.m_NodeBoundList[i] == null)
            {
                continue;
            }
            if (m_LoadConfig.m_NodeBoundList[i].boundkey == key)
            {
                return m_LoadConfig.m_NodeBoundList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Adds time to every queued entry and recycles each entry that reaches 5 seconds. Keys are
    /// gathered first because RecycleAndDestroyNode removes entries from the dictionary being
    /// enumerated. Example: with time 2 per call, a node is recycled on the third call, at 6.
    /// </summary>
    public void UpdateRecycleTime(float time)
    {
        List<string> list = new List<string>();
        foreach (WaitRecycleStruct s in m_WaitRecycleStructList.Values)
        {
            if (s == null)
            {
                continue;
            }
            s.waittime += time;
            if (s.waittime >= 5.0f)
            {
                list.Add(s.key);
            }
        }
        for (int i = 0; i < list.Count; i++)
        {
            if (string.IsNullOrEmpty(list[i]))
            {
                continue;
            }
            RecycleAndDestroyNode(list[i]);
        }
    }

    /// <summary>
    /// Marks the node unloaded and forgets its requests so it can be loaded again. Its lightmap
    /// entry is removed before the sharing check, so CheckLightmaps sees only other nodes'
    /// lightmaps.
    /// </summary>
    void RecycleAndDestroyNode(string key)
    {
        if (m_WaitRecycleStructList.ContainsKey(key))
        {
            m_WaitRecycleStructList.Remove(key);
        }
        if (m_NodeLoadList.ContainsKey(key))
        {
            m_NodeLoadList[key] = false;
        }
        if (m_HasLoadList.ContainsKey(key) && m_HasLoadList[key])
        {
            m_HasLoadList.Remove(key);
        }
        if (m_LoadNodeLightmaplist.ContainsKey(key))
        {
            m_LoadNodeLightmaplist.Remove(key);
        }
        // Both exits leave the loop right after the removal, so the changed dictionary is not
        // enumerated any further.
        foreach (string name in m_LoadObjectList.Keys)
        {
            if (name == key && m_LoadObjectList[name] != null)
            {
                CheaperPoolManager.Instance.RecycleAndDestroy(m_LoadObjectList[name]);
                m_LoadObjectList.Remove(name);
                List<NodeLightmap> cur = GetLoadLightmap(key);
                if (cur == null)
                {
                    return;
                }
                // Drops the default lightmap and every lightmap another requested node still uses,
                // then unloads what remains. The index steps back after each RemoveAt so the
                // element that shifts into that position is not skipped.
                for (int c = 0; c < cur.Count; c++)
                {
                    if (cur[c] == null || m_DefautLightmap == null)
                    {
                        continue;
                    }
                    if (cur[c].index == m_DefautLightmap.index)
                    {
                        cur.RemoveAt(c);
                        c--;
                        continue;
                    }
                    bool isHave = CheckLightmaps(cur[c].index);
                    if (isHave)
                    {
                        cur.RemoveAt(c);
                        c--;
                        continue;
                    }
                }
                NewLightMapLoader.UnLoadLightmaps(cur);
                break;
            }
        }
    }

    /// <summary>
    /// True when any requested node's lightmap list contains the index.
    /// </summary>
    bool CheckLightmaps(int index)
    {
        foreach (List<NodeLightmap> list in m_LoadNodeLightmaplist.Values)
        {
            if (list == null)
            {
                continue;
            }
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i] == null)
                {
                    continue;
                }
                if (list[i].index == index)
                {
                    return true;
                }
            }
        }
        return false;
    }
    /// <summary>
    /// Unloads all lightmaps and returns every loaded instance to the pool, then resets all state;
    /// SetScenceLoadConfig must be called again before further use.
    /// </summary>
    public void Clear()
    {
        NewLightMapLoader.UnLoad();
        foreach (Object o in m_LoadObjectList.Values)
        {
            CheaperPoolManager.Instance.RecycleAndDestroy(o);
        }
        m_LoadObjectList.Clear();
        m_WaitRecycleStructList.Clear();
        m_HasLoadList.Clear();
        m_LoadConfig = null;
        m_Transform = null;
        m_Minx = 0;
        m_Minz = 0;
        m_Maxx = 0;
        m_Maxz = 0;
        m_IsAllLoad = false;
        m_ChildNodeList.Clear();
        m_NodeLoadList.Clear();
        m_PreNodeLoadList.Clear();
        m_DefautLightmap = null;
        m_LoadNodeLightmaplist.Clear();
        m_GroudKey.Clear();
        m_PKKey.Clear();
    }
}
