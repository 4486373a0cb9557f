/*
 * Draws an on-screen panel that drives a BloomOptimized component on the same object. On each
 * OnGUI call it rescales the default skin to the screen and forces the effect on. While the toggle
 * is open, it copies three slider values into the effect's intensity, blur size and blur iteration
 * count, then shows the graphics device name.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;

public class BloomGUI : MonoBehaviour
{
    BloomOptimized m_BloomOptimized;
    /// <summary>
    /// Computed once, when the component is created, with integer division, so a 1050-pixel-wide
    /// screen gives x = (1050 - 150) / 3 = 300.
    /// </summary>
    Vector2 m_buttonPos = new Vector2((Screen.width - 150) / 3, 20);
    bool m_bloomUIKey = true;
    float m_intensity = 0.75f;
    float m_blurSize = 1.0f;
    float m_iterate = 1.0f;
    string m_intStr = "0.75";
    string m_blurString = "1.0";
    string m_iteString = "1";

    void Start()
    {
        m_BloomOptimized = this.gameObject.GetComponent<BloomOptimized>();
    }

    void OnGUI()
    {
        MyGUISkin();
        if (this.gameObject.GetComponent<BloomOptimized>() != null)
        {
            // Re-enabled on every GUI pass, so the effect cannot stay off while this panel runs.
            m_BloomOptimized.enabled = true;

            GUI.contentColor = Color.red;
            GUILayout.BeginArea(new Rect(m_buttonPos.x, m_buttonPos.y, 800, 700));//设定GUI显示区域。GameView区域坐标：屏幕左上角是原点，水平为x轴，垂直为y轴

            GUILayout.BeginVertical();//Bloom GUI面板
            m_bloomUIKey = GUILayout.Toggle(m_bloomUIKey, "Bloom菜单显隐开关");
            if (m_bloomUIKey)
            {
                GUILayout.Space(50);

                //光强面板  intensity
                m_intensity = GUILayout.HorizontalSlider(m_intensity, 0.00f, 2.5f);
                GUILayout.Label("光强：" + m_intensity);
                m_BloomOptimized.intensity = m_intensity;

                GUILayout.Space(50);

                //模糊面板  blurSize
                m_blurSize = GUILayout.HorizontalSlider(m_blurSize, 0.25f, 5.5f);
                m_BloomOptimized.blurSize = m_blurSize;

                GUILayout.Label("模糊：" + m_blurSize);

                GUILayout.Space(50);

                // The float slider value is truncated by the int cast below, so 3.9 gives 3
                // iterations, and 4 is reached only at the far right end.
                m_iterate = GUILayout.HorizontalSlider(m_iterate, 1, 4);
                GUILayout.Label("迭代：" + m_iterate);
                m_BloomOptimized.blurIterations = (int)m_iterate;

                GUILayout.Label("显卡：" + SystemInfo.graphicsDeviceName);
            }

            GUILayout.EndVertical();//bloom GUI面板

            GUILayout.EndArea();
        }
    }

    private void MyGUISkin()
    {
        // Sizes follow the screen with integer division, so on a 1080-pixel-high screen most fonts
        // become 1080 / 20 = 54 and window text becomes 36.
        GUI.skin.window.fontSize = Screen.height / 30;
        GUI.skin.toggle.fontSize = Screen.height / 20;
        GUI.skin.label.fontSize = Screen.height / 20;
        GUI.skin.textField.fontSize = Screen.height / 20;
        GUI.skin.box.fontSize = Screen.height / 20;
        GUI.skin.button.fontSize = Screen.height / 20;

        GUI.skin.verticalScrollbar.fixedWidth = Screen.width / 20;
        GUI.skin.verticalScrollbarThumb.fixedWidth = Screen.width / 20;
        GUI.skin.horizontalScrollbar.fixedHeight = Screen.height / 20;
        GUI.skin.horizontalScrollbarThumb.fixedHeight = Screen.height / 20;

        GUI.skin.horizontalSlider.fixedWidth = Screen.width / 3;
        GUI.skin.horizontalSliderThumb.fixedWidth = Screen.width / 20;
        GUI.skin.horizontalSlider.fixedHeight = Screen.height / 20;
        GUI.skin.horizontalSliderThumb.fixedHeight = Screen.height / 20;
    }
}
