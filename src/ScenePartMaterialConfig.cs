/*
 * Describes material overrides for a scene part as a list of MaterialSetting entries. Each entry
 * names a material under Resources and lists MaterialPropData values to write into it.
 * SetPartData() writes every setting into its shared material in place. SetPartData(GameObject)
 * does the same and then assigns the resulting materials, in list order, to the renderer.
 * MaterialPropData keeps one property as a float or a Vector4 and reads or writes it according to
 * its PropType.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

[Serializable]
public class ScenePartMaterialConfig
{
    public List<MaterialSetting> m_MatSettings;

    public ScenePartMaterialConfig()
    {

    }

    public void GetPartData(GameObject _Go)
    {
    }

    private void GetPartMaterialData(GameObject _Go)
    {

    }

    private void GetPartAnimData(GameObject _Go)
    {

    }

    public void SetPartData()
    {
        SetPartMaterialData();
    }

    private void SetPartMaterialData()
    {
        if (m_MatSettings == null || m_MatSettings.Count < 1)
        {
            return;
        }
        foreach (var each in m_MatSettings)
        {
            if (each == null)
            {
                continue;
            }
            each.SetMatData();
        }
    }

    public void SetPartData(GameObject _GO)
    {
        if (_GO == null || m_MatSettings == null || m_MatSettings.Count < 1)
        {
            return;
        }
        var _renderer = _GO.GetComponent<Renderer>();
        if (_renderer == null)
        {
            return;
        }
        // The array is as long as the settings list, so slot i always belongs to setting i. A null
        // setting, an empty path or a missing material leaves that slot null.
        Material[] _mats = new Material[m_MatSettings.Count];
        for (int i = 0, imax = m_MatSettings.Count; i < imax; i++)
        {
            if (m_MatSettings[i] == null)
            {
                continue;
            }
            // SetMatData edits the loaded material asset itself, so every renderer sharing that
            // material sees the change.
            var _mat = m_MatSettings[i].SetMatData();
            _mats[i] = _mat;
        }
        // Replaces the renderer's whole shared material array with exactly one slot per setting.
        _renderer.sharedMaterials = _mats;
    }

    private void SetPartAnimData(GameObject _Go)
    {
                    
    }

    [Serializable]
    public class MaterialPropData
    {
        /// <summary>
        /// Chooses which Material getter and setter a property uses. Colours, vectors, texture
        /// offsets and texture scales all share the Vector4 storage.
        /// </summary>
        public enum PropType
        {
            pt_Color,
            pt_Vector,
            pt_Float,
            pt_TextureOffset,
            pt_TextureScale
        }

        public string m_PropName;
        public PropType m_Type;
        /// <summary>
        /// Used only for pt_Float; every other type uses x, y, z and w.
        /// </summary>
        public float m_Value;

        public float x;
        public float y;
        public float z;
        public float w;

        /// <summary>
        /// A colour maps r, g, b and a to x, y, z and w, while texture offset and scale use only x
        /// and y.
        /// </summary>
        public Vector4 m_VectorValue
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

        /// <summary>
        /// Defaults to a colour property with an empty name, which both SetValue2Mat and
        /// GetValueFromMat treat as nothing to do.
        /// </summary>
        public MaterialPropData()
        {
            m_Type = PropType.pt_Color;
            m_PropName = String.Empty;
            m_Value = 0;
            m_VectorValue = Vector4.zero;
        }

        /// <summary>
        /// Reads the current value from the material right away. If the material lacks the
        /// property, all values stay at zero.
        /// </summary>
        public MaterialPropData(Material _Mat, string _PropName, PropType _Type)
        {
            m_PropName = _PropName;
            m_Type = _Type;
            GetValueFromMat(_Mat);
        }

        public void SetValue2Mat(Material _Mat)
        {
            // A missing name, a null material or a material without the property leaves the
            // material unchanged.
            if (String.IsNullOrEmpty(m_PropName) || _Mat == null || !_Mat.HasProperty(m_PropName))
            {
                return;
            }
            switch (m_Type)
            {
                case PropType.pt_Float:
                    _Mat.SetFloat(m_PropName, m_Value);
                    break;
                case PropType.pt_Color:
                    // The Vector4 converts implicitly to a Color, with x becoming r through w
                    // becoming a.
                    _Mat.SetColor(m_PropName, m_VectorValue);
                    break;
                case PropType.pt_Vector:
                    _Mat.SetVector(m_PropName, m_VectorValue);
                    break;
                case PropType.pt_TextureOffset:
                    // Only x and y reach the material here and in the texture scale case.
                    _Mat.SetTextureOffset(m_PropName, m_VectorValue);
                    break;
                case PropType.pt_TextureScale:
                    _Mat.SetTextureScale(m_PropName, m_VectorValue);
                    break;
            }
        }

        public void GetValueFromMat(Material _Mat)
        {
            if (String.IsNullOrEmpty(m_PropName) || _Mat == null || !_Mat.HasProperty(m_PropName))
            {
                return;
            }
            switch (m_Type)
            {
                case PropType.pt_Float:
                    m_Value = _Mat.GetFloat(m_PropName);
                    break;
                case PropType.pt_Color:
                    // The texture getters return a Vector2, so for offset and scale, z and w
                    // become 0.
                    m_VectorValue = _Mat.GetColor(m_PropName);
                    break;
                case PropType.pt_Vector:
                    m_VectorValue = _Mat.GetVector(m_PropName);
                    break;
                case PropType.pt_TextureOffset:
                    m_VectorValue = _Mat.GetTextureOffset(m_PropName);
                    break;
                case PropType.pt_TextureScale:
                    m_VectorValue = _Mat.GetTextureScale(m_PropName);
                    break;
            }
        }
    }

    [Serializable]
    public class MaterialSetting
    {
        public string m_Path;
        public List<MaterialPropData> m_Datas;
        public MaterialSetting()
        {

        }

        public void GetDataFromMat(Material _Mat)
        {

        }

        /// <summary>
        /// Loads the material from Resources by m_Path and applies each property to that shared
        /// asset. Returns null on an empty path, an empty data list or a missing asset, and the
        /// asset itself otherwise.
        /// </summary>
        public Material SetMatData()
        {
            if (String.IsNullOrEmpty(m_Path) || m_Datas == null || m_Datas.Count < 1)
            {
                return null;
            }
            var _shared = Resources.Load<Material>(m_Path);
            if (_shared == null)
            {
                return null;
            }
            foreach (var each in m_Datas)
            {
                if (each == null)
                {
                    continue;
                }
                each.SetValue2Mat(_shared);
            }
            return _shared;
        }
    }

}
