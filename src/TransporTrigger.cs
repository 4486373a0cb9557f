using UnityEngine;

/// <summary>
/// A transport point's trigger area: Lua gives it its data and target point, and the size of its
/// box collider.
/// </summary>
public class TransporTrigger : MonoBehaviour
{
    public string m_Data = string.Empty;
    public Vector3 m_TargetPos;

    public void InitTransforPointTriggerData(string data, Vector3 targetPos)
    {
        m_Data = data;
        m_TargetPos = targetPos;
    }

    public void SetBoxSize(Vector3 size)
    {
        BoxCollider box = GetComponent<BoxCollider>();
        if (box == null)
        {
            box = gameObject.AddComponent<BoxCollider>();
        }
        box.size = size;
    }
}
