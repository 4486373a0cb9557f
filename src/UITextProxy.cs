/*
 * An empty component type that UITextProxyWrap registers for Lua.
 */
using UnityEngine;

public class UITextProxy : MonoBehaviour
{
}
