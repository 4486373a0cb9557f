/*
 * A MonoBehaviour with no members; Lua reaches it through DirectorPlayerWrap.
 */
using UnityEngine;

public class DirectorPlayer : MonoBehaviour
{
}
