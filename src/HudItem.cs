/*
 * Marker component with no members; HudContainer.UpdateTransform finds its children by this type
 * and turns each one to face the camera.
 */
using UnityEngine;

public class HudItem : MonoBehaviour
{
}
