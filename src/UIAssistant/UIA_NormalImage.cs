/*
 * Applies an image style to the required Image. After the base sizing, the style's sprite and
 * color replace the current ones. Other style types get only the size.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UIAssistant
{
    [RequireComponent(typeof(Image))]
    public class UIA_NormalImage : UIA_BaseComponent
    {
        public override UIA_BaseCompStyle SetStyleData(UIA_BaseCompStyle _Data)
        {
            UIA_BaseCompStyle style = base.SetStyleData(_Data);
            if (style != null && style is UIA_NoramlImagStyle)
            {
                Image component = GetComponent<Image>();
                UIA_NoramlImagStyle imageStyle = style as UIA_NoramlImagStyle;
                component.sprite = imageStyle.m_Sprite;
                component.color = imageStyle.m_Color;
            }
            return style;
        }
    }
}
