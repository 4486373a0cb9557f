/*
 * Image style that adds a sprite, loaded by path through GetAsset, and a tint color to the base
 * size. A missing key leaves its field unchanged.
 */
using System;
using LitJson;
using UnityEngine;

namespace UIAssistant
{
    public class UIA_NoramlImagStyle : UIA_BaseCompStyle
    {
        public Sprite m_Sprite;

        /// <summary>
        /// This stays at all zeros, meaning transparent black, when the JSON has no Color key, and
        /// UIA_NormalImage applies that value as is.
        /// </summary>
        public Color m_Color;

        protected override void SetDataFromJson(JsonData _Data)
        {
            base.SetDataFromJson(_Data);
            if (_Data.Keys.Contains("Sprite"))
            {
                m_Sprite = UIA_StyleDataFactory.GetAsset<Sprite>(_Data["Sprite"].ToString());
            }
            if (_Data.Keys.Contains("Color"))
            {
                m_Color = UIA_StyleDataFactory.JsonToColor(_Data["Color"].ToString());
            }
        }
    }
}
