/*
 * Empty component marked ExecuteInEditMode, so it also runs in the editor.
 */
using UnityEngine;
namespace RealTimeAnim
{
    [ExecuteInEditMode]
    public class RTATools_PathEditor : MonoBehaviour
    {
    }
}
