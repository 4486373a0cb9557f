/*
 * An empty component type that PageCurlControllerWrap exposes to Lua by name.
 */
using UnityEngine;

public class PageCurlController : MonoBehaviour
{
}
