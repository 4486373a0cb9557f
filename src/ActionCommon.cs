/*
 * Holds a single static path string, written with backslash separators.
 */
using UnityEngine;

public class ActionCommon {


    public static string skillPath = "Effect\\Prefab\\Skill";


}
