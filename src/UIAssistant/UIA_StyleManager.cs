/*
 * Scene singleton that stores style groups by name and answers style lookups for components. The
 * first instance to run Awake becomes the shared one, and later instances are not used for
 * lookups. A lookup finds the group by name first, then the component key inside that group's
 * UIA_StyleData. With no instance, empty arguments or an empty table, null is returned.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UIAssistant
{
    public class UIA_StyleManager : MonoBehaviour
    {
        public Dictionary<string, UIA_StyleData> m_Sytles;

        private static UIA_StyleManager m_Instance;

        private void Awake()
        {
            // A later manager does not replace the first one, so styles must be set on the
            // instance that woke first.
            if (m_Instance == null)
            {
                m_Instance = this;
            }
        }

        private UIA_BaseCompStyle __QueryData(string _Sytle, string _Compont)
        {
            if (string.IsNullOrEmpty(_Sytle) || string.IsNullOrEmpty(_Compont))
            {
                return null;
            }
            if (m_Sytles == null || m_Sytles.Count < 1)
            {
                return null;
            }
            UIA_BaseCompStyle result = null;
            UIA_StyleData value = null;
            if (m_Sytles.TryGetValue(_Sytle, out value))
            {
                if (value != null)
                {
                    result = value.GetData(_Compont);
                }
            }
            else
            {
                // Only a missing group is logged; whatever GetData returns for a found group is
                // passed back without a log.
                Debug.LogError("Can not find STYLE GROUP: " + _Sytle);
            }
            return result;
        }

        public static UIA_BaseCompStyle QueryData(string _Sytle, string _Compont)
        {
            if (m_Instance == null)
            {
                return null;
            }
            return m_Instance.__QueryData(_Sytle, _Compont);
        }

        public static UIA_BaseCompStyle QueryData(string _Sytle)
        {
            if (m_Instance == null)
            {
                return null;
            }
            // Takes "Group.Component". For example, "Main.UIA_NormalButton@OK" looks up
            // "UIA_NormalButton@OK" in group "Main", so group names cannot contain '.'. Text after
            // a second '.' is dropped, and a null argument throws here.
            string[] array = _Sytle.Split('.');
            if (array.Length < 2)
            {
                return null;
            }
            return m_Instance.__QueryData(array[0], array[1]);
        }
    }
}
