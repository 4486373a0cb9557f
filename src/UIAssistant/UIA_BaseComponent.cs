/*
 * Base MonoBehaviour for styled UI elements. On Start, which also runs in the editor because of
 * ExecuteInEditMode, it looks up a style by group name and by a key built from its class name and
 * m_StyleID, and then applies that style. SetStyleData only sets the RectTransform size.
 * Subclasses override it, call the base first, and then copy their own fields onto sibling
 * components.
 */
using System;
using UnityEngine;

namespace UIAssistant
{
    [ExecuteInEditMode]
    public class UIA_BaseComponent : MonoBehaviour
    {
        public string m_PrefabPath = string.Empty;

        public string m_StyleName = string.Empty;

        public string m_StyleID = string.Empty;

        public void Start()
        {
            ApplyStyle(string.Empty);
        }

        public virtual UIA_BaseCompStyle SetStyleData(UIA_BaseCompStyle _Data)
        {
            if (_Data != null)
            {
                RectTransform component = base.transform as RectTransform;
                if (component != null)
                {
                    component.sizeDelta = _Data.m_Size;
                }
            }
            // The data is returned even when null, so overriding methods can chain on the base
            // result.
            return _Data;
        }

        public void ApplyStyle(string _Style)
        {
            UIA_BaseCompStyle style = FindStyleData(_Style);
            if (style != null)
            {
                SetStyleData(style);
            }
        }

        /// <summary>
        /// A non-empty argument takes priority over m_StyleName. If both are empty, no lookup is
        /// made. The manager's QueryData also yields null when no manager exists, and ApplyStyle
        /// then does nothing.
        /// </summary>
        protected UIA_BaseCompStyle FindStyleData(string _Style)
        {
            string text = _Style;
            if (string.IsNullOrEmpty(text))
            {
                text = m_StyleName;
            }
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            UIA_BaseCompStyle result = UIA_StyleManager.QueryData(text, GetComponentName());
            return result;
        }

        public string GetComponentName()
        {
            // Any '@' in the ID becomes '_' so the key keeps exactly one '@' separator; this
            // rewrites the field itself.
            if (!string.IsNullOrEmpty(m_StyleID) && m_StyleID.Contains("@"))
            {
                m_StyleID = m_StyleID.Replace("@", "_");
            }
            // Only the last dot-separated part of the type name is kept. For example,
            // UIAssistant.UIA_NormalImage with ID Title gives "UIA_NormalImage@Title", and the
            // factory's type map matches on the part before '@'.
            string[] array = GetType().ToString().Split('.');
            return array[array.Length - 1] + "@" + m_StyleID;
        }
    }
}
