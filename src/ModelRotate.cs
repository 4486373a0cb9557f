/*
 * An empty component type; ModelRotateWrap exposes it to Lua by name.
 */
using UnityEngine;

public class ModelRotate : MonoBehaviour
{
}
