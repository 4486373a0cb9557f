using UnityEngine;
using UnityEngine.UI;

namespace UIAssistant
{
    /// <summary>
    /// A button whose label changes with its state: text size and colour, and the colours of the
    /// label's outline and shadow, for normal, pressed and disabled.
    /// </summary>
    public class UIButton_Complex : Button
    {
        public int m_TextSize_Nor = 20;

        public int m_TextSize_Pre = 20;

        public int m_TextSize_Dis = 20;

        public Color m_TextColor_Nor = Color.white;

        public Color m_TextColor_Pre = Color.white;

        public Color m_TextColor_Dis = Color.white;

        public Color m_OLColor_Nor;

        public Color m_OLColor_Pre;

        public Color m_OLColor_Dis;

        public Color m_SDColor_Nor;

        public Color m_SDColor_Pre;

        public Color m_SDColor_Dis;

        /// <summary>Each frame the label shows the settings of the state the button is in.</summary>
        private void LateUpdate()
        {
            Text label = GetComponentInChildren<Text>();
            if (label == null)
            {
                return;
            }
            bool disabled = !IsInteractable();
            bool pressed = !disabled && isPointerDown;
            label.fontSize = disabled ? m_TextSize_Dis : pressed ? m_TextSize_Pre : m_TextSize_Nor;
            label.color = disabled ? m_TextColor_Dis : pressed ? m_TextColor_Pre : m_TextColor_Nor;
            // An Outline is also a Shadow, so the outline is found first and the shadow apart from it.
            Outline outline = label.GetComponent<Outline>();
            if (outline != null)
            {
                outline.effectColor = disabled ? m_OLColor_Dis : pressed ? m_OLColor_Pre : m_OLColor_Nor;
            }
            foreach (Shadow shadow in label.GetComponents<Shadow>())
            {
                if (!(shadow is Outline))
                {
                    shadow.effectColor = disabled ? m_SDColor_Dis : pressed ? m_SDColor_Pre : m_SDColor_Nor;
                }
            }
        }
    }
}
