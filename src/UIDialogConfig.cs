/*
 * An empty MonoBehaviour that UIDialogConfigWrap registers for Lua.
 */
using UnityEngine;

public class UIDialogConfig : MonoBehaviour
{
}
