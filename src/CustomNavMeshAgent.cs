/*
 * A MonoBehaviour with no members of its own; Lua sees it through CustomNavMeshAgentWrap.
 */
using UnityEngine;

public class CustomNavMeshAgent : MonoBehaviour
{
}
