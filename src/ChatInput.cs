/*
 * An empty MonoBehaviour, named by Lua through ChatInputWrap.
 */
using UnityEngine;

public class ChatInput : MonoBehaviour
{
}
