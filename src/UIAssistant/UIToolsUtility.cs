/*
 * Static utility class with one generic method taking a source and a target GameObject.
 */
using UnityEngine;

namespace UIAssistant
{
    public class UIToolsUtility
    {
        public static void CopyCompontTo<T>(GameObject _From, GameObject _To) where T : MonoBehaviour
        {
        }
    }
}
