using UnityEngine;

/// <summary>
/// Marks a scene object that stands for a role; Lua tags it with the role's id.
/// </summary>
public class SceneViewObject : MonoBehaviour
{
    public long m_RoleID;

    public void SetRoleID(long roleID)
    {
        m_RoleID = roleID;
    }
}
