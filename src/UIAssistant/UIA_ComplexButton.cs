/*
 * Applies a complex button style. After the normal button setup, it copies font size and text,
 * outline and shadow colors for the normal, pressed and disabled states onto the required
 * UIButton_Complex.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UIAssistant
{
    [RequireComponent(typeof(UIButton_Complex))]
    public class UIA_ComplexButton : UIA_NormalButton
    {
        public override UIA_BaseCompStyle SetStyleData(UIA_BaseCompStyle _Data)
        {
            // For a style of any other type the cast gives null, so only the base sizing and
            // normal button parts are applied, and this method returns null.
            UIA_ComplexButStyle complexStyle = base.SetStyleData(_Data) as UIA_ComplexButStyle;
            if (complexStyle != null)
            {
                UIButton_Complex component = GetComponent<UIButton_Complex>();
                component.m_TextSize_Nor = complexStyle.m_TXS_Nor.m_SZ;
                component.m_TextSize_Pre = complexStyle.m_TXS_Pre.m_SZ;
                component.m_TextSize_Dis = complexStyle.m_TXS_Dis.m_SZ;
                component.m_TextColor_Nor = complexStyle.m_TXS_Nor.m_TX;
                component.m_TextColor_Pre = complexStyle.m_TXS_Pre.m_TX;
                component.m_TextColor_Dis = complexStyle.m_TXS_Dis.m_TX;
                component.m_OLColor_Nor = complexStyle.m_TXS_Nor.m_OL;
                component.m_OLColor_Pre = complexStyle.m_TXS_Pre.m_OL;
                component.m_OLColor_Dis = complexStyle.m_TXS_Dis.m_OL;
                component.m_SDColor_Nor = complexStyle.m_TXS_Nor.m_SD;
                component.m_SDColor_Pre = complexStyle.m_TXS_Pre.m_SD;
                component.m_SDColor_Dis = complexStyle.m_TXS_Dis.m_SD;
            }
            return complexStyle;
        }
    }
}
