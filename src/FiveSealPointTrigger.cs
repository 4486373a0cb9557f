using UnityEngine;

/// <summary>
/// A five-seal point's trigger area; Lua gives it its data.
/// </summary>
public class FiveSealPointTrigger : MonoBehaviour
{
    public string m_Data = string.Empty;

    public void InitFiveSealData(string data)
    {
        m_Data = data;
    }
}
