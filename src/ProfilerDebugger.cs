using UnityEngine;

/// <summary>
/// The profiler view of debug builds; Lua names only its type.
/// </summary>
public class ProfilerDebugger : MonoBehaviour
{
}
