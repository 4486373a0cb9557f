// Stands in for the Unity engine: textures, materials, shaders, meshes and renderers. Nothing is
// drawn; each holds the values the scripts set and answers them back.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, ARGBHalf = 2, Shadowmap = 3, RGB565 = 4, ARGB4444 = 5, ARGB1555 = 6, Default = 7, DefaultHDR = 9, RFloat = 14, RGFloat = 15, RHalf = 15, R8 = 16 }
}
namespace UnityEngine
{
    public class Mesh : Object { }
    public class Renderer : Component { }
    public class MeshRenderer : Renderer { }
    public class MeshFilter : Component { public Mesh mesh { get; set; } public Mesh sharedMesh { get; set; } }
}
