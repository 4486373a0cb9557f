using UnityEngine;

/// <summary>
/// Marks an area collider of the scene for Lua.
/// </summary>
public class AreaCollider : MonoBehaviour
{
}
