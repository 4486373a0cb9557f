/*
 * An empty MonoBehaviour; UIComponentScriptWrap registers it for Lua.
 */
using UnityEngine;

public class UIComponentScript : MonoBehaviour
{
}
