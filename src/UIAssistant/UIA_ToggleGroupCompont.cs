/*
 * Styled component with no overrides, so applying a style only sets its size.
 */
using UnityEngine;

namespace UIAssistant
{
    [ExecuteInEditMode]
    public class UIA_ToggleGroupCompont : UIA_BaseComponent
    {
    }
}
