/*
 * Button style read from JSON. On top of the base size, it holds a Selectable transition mode and
 * one sprite-and-color setting for each of four states: normal, highlighted, pressed and disabled.
 * Each BntTransSetting reads its own nested object, and ToData writes the same keys back.
 */
using System;
using LitJson;
using UnityEngine;
using UnityEngine.UI;

namespace UIAssistant
{
    public class UIA_NormalButtonStyle : UIA_BaseCompStyle
    {
        public class BntTransSetting
        {
            public Sprite m_SP;

            public Color m_CL;

            public JsonData ToData(JsonData _data)
            {
                _data["Sprite"] = UIA_StyleDataFactory.GetAssetPath(m_SP);
                _data["Color"] = UIA_StyleDataFactory.ColorToJson(m_CL);
                return _data;
            }

            public void SetData(JsonData _data)
            {
                if (_data.Keys.Contains("Sprite"))
                {
                    m_SP = UIA_StyleDataFactory.GetAsset<Sprite>((string)_data["Sprite"]);
                }
                if (_data.Keys.Contains("Color"))
                {
                    m_CL = UIA_StyleDataFactory.JsonToColor((string)_data["Color"]);
                }
            }
        }

        public Selectable.Transition m_BTN_Tran;

        /// <summary>
        /// Each state setting is created up front, so SetData fills it in place and the button code
        /// never reads a null setting.
        /// </summary>
        public BntTransSetting m_TS_NML = new BntTransSetting();

        public BntTransSetting m_TS_HL = new BntTransSetting();

        public BntTransSetting m_TS_PR = new BntTransSetting();

        public BntTransSetting m_TS_DS = new BntTransSetting();

        protected override void SetDataFromJson(JsonData _Data)
        {
            base.SetDataFromJson(_Data);
            if (_Data.Keys.Contains("BTN_Tran"))
            {
                // The key holds the enum's integer value, which must be a JSON integer. For
                // Unity's Selectable.Transition, 0 is None, 1 ColorTint, 2 SpriteSwap and 3
                // Animation.
                m_BTN_Tran = (Selectable.Transition)(int)_Data["BTN_Tran"];
            }
            // JSON keys use a Tran_ prefix while the fields use m_TS_, so renaming one side needs
            // the other kept in step.
            if (_Data.Keys.Contains("Tran_NML"))
            {
                m_TS_NML.SetData(_Data["Tran_NML"]);
            }
            if (_Data.Keys.Contains("Tran_HL"))
            {
                m_TS_HL.SetData(_Data["Tran_HL"]);
            }
            if (_Data.Keys.Contains("Tran_PR"))
            {
                m_TS_PR.SetData(_Data["Tran_PR"]);
            }
            if (_Data.Keys.Contains("Tran_DS"))
            {
                m_TS_DS.SetData(_Data["Tran_DS"]);
            }
        }
    }
}
