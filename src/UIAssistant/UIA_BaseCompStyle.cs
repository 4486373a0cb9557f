/*
 * Base style record read from JSON. It holds only a size, and subclasses add their own fields by
 * overriding SetDataFromJson, which FromJson calls.
 */
using System;
using LitJson;
using UnityEngine;

namespace UIAssistant
{
    [Serializable]
    public class UIA_BaseCompStyle
    {
        public Vector2 m_Size;

        public void FromJson(JsonData _js)
        {
            SetDataFromJson(_js);
        }

        protected virtual void SetDataFromJson(JsonData _Data)
        {
            // A missing Size key leaves m_Size unchanged, which is zero on a new object.
            if (_Data.Keys.Contains("Size"))
            {
                m_Size = UIA_StyleDataFactory.JsonToVector2(_Data["Size"].ToString());
            }
        }
    }
}
