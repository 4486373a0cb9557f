/*
 * An empty MonoBehaviour; its wrapper lets Lua refer to the type.
 */
using UnityEngine;

public class CharacterHud : MonoBehaviour
{
}
