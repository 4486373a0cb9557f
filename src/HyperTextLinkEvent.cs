/*
 * Component with no members of its own; the only shown use is its Lua registration by type.
 */
using UnityEngine;

public class HyperTextLinkEvent : MonoBehaviour
{
}
