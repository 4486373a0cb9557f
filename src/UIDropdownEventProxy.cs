/*
 * An empty MonoBehaviour; UIDropdownEventProxyWrap registers it for Lua.
 */
using UnityEngine;

public class UIDropdownEventProxy : MonoBehaviour
{
}
