/*
 * An empty component type that ModelRotateEventWrap exposes to Lua by name.
 */
using UnityEngine;

public class ModelRotateEvent : MonoBehaviour
{
}
