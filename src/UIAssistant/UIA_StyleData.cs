using System.Collections.Generic;

namespace UIAssistant
{
    /// <summary>
    /// A style group: its name and the component styles it holds, keyed "Type@StyleID".
    /// </summary>
    public class UIA_StyleData
    {
        public string m_Name;

        public Dictionary<string, UIA_BaseCompStyle> m_Datas;

        public UIA_BaseCompStyle GetData(string _Key)
        {
            UIA_BaseCompStyle style = null;
            if (m_Datas != null && !string.IsNullOrEmpty(_Key))
            {
                m_Datas.TryGetValue(_Key, out style);
            }
            return style;
        }
    }
}
