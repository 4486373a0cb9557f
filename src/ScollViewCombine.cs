/*
 * An empty MonoBehaviour with no fields or methods; it only marks the objects it is attached to.
 */
using UnityEngine;

public class ScollViewCombine : MonoBehaviour
{
}
