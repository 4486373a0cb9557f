/*
 * Applies a ScenePartData in two steps. First each general material config is written into its
 * shared materials. Then one water variant is chosen and mapped onto the renderers under the
 * topmost object tagged WaterGameObject. Water renderers are matched to configs by position, so
 * the order of the GetComponentsInChildren results has to line up with the list order.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using TalnoRa;

[Serializable]
public class ScenePartData
{
    /// <summary>
    /// Configs applied with no target object, only by editing their shared materials.
    /// </summary>
    public List<ScenePartMaterialConfig> m_MatConfigs;
    /// <summary>
    /// Per-renderer water configs, where entry i goes to the i-th renderer under the water root;
    /// m_CheapWater works the same way.
    /// </summary>
    public List<ScenePartMaterialConfig> m_GoodWater;
    public List<ScenePartMaterialConfig> m_CheapWater;
}

public class ScenePartTool : MonoBehaviour
{
    public static ScenePartData Save(GameObject[] _GOs, GameObject _GoodWater, GameObject _CheapWater)
    {
        return null;
    }

    public static void Load(ScenePartData _Data, bool _UseGoodWater)
    {
        if (_Data == null)
        {
            return;
        }
        // Material part 
        if (_Data.m_MatConfigs != null && _Data.m_MatConfigs.Count > 0)
        {
            foreach (var each in _Data.m_MatConfigs)
            {
                if (each == null)
                {
                    continue;
                }
                each.SetPartData();
            }
        }

        // Water part
        if (_Data.m_GoodWater != null || _Data.m_CheapWater != null)
        {
            GameObject _parent = GameObject.FindGameObjectWithTag("WaterGameObject");
            // Climbs while the parent is also tagged WaterGameObject, so the search ends at the
            // topmost tagged ancestor of the first object found.
            while (_parent != null && _parent.transform.parent != null && _parent.transform.parent.tag == "WaterGameObject")
            {
                _parent = _parent.transform.parent.gameObject;
            }
            if (_parent != null)
            {
                List<ScenePartMaterialConfig> _targetConfig = null;
                // There is no fallback to the other variant. If _UseGoodWater is true and the good
                // list is null, the water is left unchanged.
                if (_UseGoodWater && _Data.m_GoodWater != null)
                {
                    _targetConfig = _Data.m_GoodWater;
                }
                else if (!_UseGoodWater && _Data.m_CheapWater != null)
                {
                    _targetConfig = _Data.m_CheapWater;
                }
                if (_targetConfig != null && _targetConfig.Count > 0)
                {
                    // Includes inactive renderers, so objects hidden by an earlier call can be
                    // shown again.
                    Renderer[] _children = _parent.GetComponentsInChildren<Renderer>(true);
                    if (_children == null || _children.Length < 1)
                    {
                        // A water root with no renderers at all is hidden.
                        _parent.SetActive(false);
                    }
                    else
                    {

                        var targetConfigCount = _targetConfig.Count;
                        for (int i = 0, imax = _children.Length; i < imax; i++)
                        {
                            if (_children[i] == null)
                            {
                                continue;
                            }
                            // Renderers past the end of the list, or with a null entry, are
                            // hidden. For example, with 5 renderers and 3 configs, renderers 3 and
                            // 4 are hidden.
                            if (i >= targetConfigCount || _targetConfig[i] == null)
                            {
                                _children[i].gameObject.SetActive(false);
                                continue;
                            }
                            _children[i].gameObject.SetActive(true);
                            _targetConfig[i].SetPartData(_children[i].gameObject);
                        }
                    }
                }
            }
        }
    }
}
