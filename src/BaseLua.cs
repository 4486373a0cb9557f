/*
 * An empty MonoBehaviour that adds no members of its own.
 */
using UnityEngine;

public class BaseLua : MonoBehaviour
{
}
