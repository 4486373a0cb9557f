using UnityEngine;

/// <summary>
/// Placed on the video view; Lua names only its type.
/// </summary>
public class CheckUserMoveVideo : MonoBehaviour
{
}
