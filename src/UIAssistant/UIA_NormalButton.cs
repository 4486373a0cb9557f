/*
 * Applies a normal button style to the required Button. It sets the transition mode and the image
 * sprite from the normal state, then the sprites and colors for the highlighted, pressed and
 * disabled states.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UIAssistant
{
    [RequireComponent(typeof(Button))]
    public class UIA_NormalButton : UIA_BaseComponent
    {
        public override UIA_BaseCompStyle SetStyleData(UIA_BaseCompStyle _Data)
        {
            UIA_BaseCompStyle style = base.SetStyleData(_Data);
            // Styles of other types get only the base sizing, but the style is still returned so
            // subclasses can test its type.
            if (style != null && style is UIA_NormalButtonStyle)
            {
                Button component = GetComponent<Button>();
                UIA_NormalButtonStyle buttonStyle = style as UIA_NormalButtonStyle;
                component.transition = buttonStyle.m_BTN_Tran;
                if (component.image != null)
                {
                    component.image.sprite = buttonStyle.m_TS_NML.m_SP;
                }
                // SpriteState and ColorBlock are structs, so a copy is edited and assigned back;
                // editing the copy alone would not change the Button.
                SpriteState spriteState = component.spriteState;
                spriteState.highlightedSprite = buttonStyle.m_TS_HL.m_SP;
                spriteState.pressedSprite = buttonStyle.m_TS_PR.m_SP;
                spriteState.disabledSprite = buttonStyle.m_TS_DS.m_SP;
                component.spriteState = spriteState;
                ColorBlock colors = component.colors;
                colors.normalColor = buttonStyle.m_TS_NML.m_CL;
                colors.highlightedColor = buttonStyle.m_TS_HL.m_CL;
                colors.pressedColor = buttonStyle.m_TS_PR.m_CL;
                colors.disabledColor = buttonStyle.m_TS_DS.m_CL;
                component.colors = colors;
            }
            return style;
        }
    }
}
