/*
 * An empty component type that UIScrollEventProxyWrap registers for Lua.
 */
using UnityEngine;

public class UIScrollEventProxy : MonoBehaviour
{
}
