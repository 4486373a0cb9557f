/*
 * Button style that adds per-state text settings for normal, pressed and disabled to the normal
 * button style. SetDataFromJson runs the base reading first, then fills each TextSetting from its
 * own nested JSON object. TextSetting.ToData writes the same keys that SetData reads.
 */
using System;
using LitJson;
using UnityEngine;

namespace UIAssistant
{
    public class UIA_ComplexButStyle : UIA_NormalButtonStyle
    {
        public class TextSetting
        {
            public Color m_TX;

            public Color m_OL;

            public Color m_SD;

            /// <summary>
            /// The default font size of 20 stays when the JSON has no Size key.
            /// </summary>
            public int m_SZ = 20;

            /// <summary>
            /// Writes into the given object and returns it, so a caller can pass a fresh JsonData
            /// and use the result directly.
            /// </summary>
            public JsonData ToData(JsonData _data)
            {
                _data["Size"] = m_SZ;
                _data["Text"] = UIA_StyleDataFactory.ColorToJson(m_TX);
                _data["OutLine"] = UIA_StyleDataFactory.ColorToJson(m_OL);
                _data["Shadow"] = UIA_StyleDataFactory.ColorToJson(m_SD);
                return _data;
            }

            public void SetData(JsonData _data)
            {
                if (_data.Keys.Contains("Size"))
                {
                    // Size must hold a JSON integer for this cast, and the color keys must hold
                    // strings in the array form JsonToColor reads; an empty color string gives
                    // white.
                    m_SZ = (int)_data["Size"];
                }
                if (_data.Keys.Contains("Text"))
                {
                    m_TX = UIA_StyleDataFactory.JsonToColor((string)_data["Text"]);
                }
                if (_data.Keys.Contains("OutLine"))
                {
                    m_OL = UIA_StyleDataFactory.JsonToColor((string)_data["OutLine"]);
                }
                if (_data.Keys.Contains("Shadow"))
                {
                    m_SD = UIA_StyleDataFactory.JsonToColor((string)_data["Shadow"]);
                }
            }
        }

        public TextSetting m_TXS_Nor = new TextSetting();

        public TextSetting m_TXS_Pre = new TextSetting();

        public TextSetting m_TXS_Dis = new TextSetting();

        protected override void SetDataFromJson(JsonData _Data)
        {
            base.SetDataFromJson(_Data);
            if (_Data.Keys.Contains("TXS_Nor"))
            {
                m_TXS_Nor.SetData(_Data["TXS_Nor"]);
            }
            if (_Data.Keys.Contains("TXS_Pre"))
            {
                m_TXS_Pre.SetData(_Data["TXS_Pre"]);
            }
            if (_Data.Keys.Contains("TXS_Dis"))
            {
                m_TXS_Dis.SetData(_Data["TXS_Dis"]);
            }
        }
    }
}
