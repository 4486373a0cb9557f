// Stands in for the Unity engine: canvases, canvas groups and canvas renderers, UI vertices,
// fonts and the screen-to-rectangle math of RectTransformUtility. Nothing is drawn; each holds
// the values the scripts set and answers them back.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Holds UI state without drawing: canvases resolve their sorting order and root through parent
    /// transforms, canvas renderers keep colour, materials and vertices, and RectTransformUtility
    /// maps screen points onto rectangles by raycasting against each rectangle's plane.
    /// </summary>
    public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }
    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

    [RequireComponent(typeof(RectTransform))]
    public sealed class Canvas : Behaviour
    {
        int order;

        public RenderMode renderMode { get; set; }
        public Camera worldCamera { get; set; }
        public float planeDistance { get; set; } = 100f;
        public bool overrideSorting { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public int sortingLayerID { get; set; }
        public float scaleFactor { get; set; } = 1f;
        public float referencePixelsPerUnit { get; set; } = 100f;
        public bool pixelPerfect { get; set; }

        /// <summary>A nested canvas that does not override sorting draws with its parent's order.</summary>
        public int sortingOrder
        {
            get { Canvas parent = ParentCanvas(); return parent != null && !overrideSorting ? parent.sortingOrder : order; }
            set { order = value; }
        }
        public bool isRootCanvas { get { return ParentCanvas() == null; } }
        public Canvas rootCanvas { get { Canvas c = this; for (Canvas p = ParentCanvas(); p != null; p = p.ParentCanvas()) c = p; return c; } }

        Canvas ParentCanvas() { return transform.parent != null ? transform.parent.GetComponentInParent<Canvas>() : null; }
    }

    public sealed class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
        public bool ignoreParentGroups { get; set; }

        /// <summary>The enabled groups over a transform, nearest first, up to one that ignores its parents.</summary>
        internal static IEnumerable<CanvasGroup> Over(Transform t)
        {
            for (; t != null; t = t.parent)
                foreach (CanvasGroup g in t.GetComponents<CanvasGroup>())
                {
                    if (!g.enabled) continue;
                    yield return g;
                    if (g.ignoreParentGroups) yield break;
                }
        }
    }

    public sealed class CanvasRenderer : Component
    {
        Color color = Color.white;
        Material[] materials = new Material[0];
        Material[] popMaterials = new Material[0];

        /// <summary>
        /// Setting this has no effect here, unlike Unity, where a culled renderer is left out of
        /// drawing.
        /// </summary>
        public bool cull { get; set; }
        public bool hasPopInstruction { get; set; }
        public bool hasRectClipping { get; private set; }
        /// <summary>
        /// Always false here, unlike Unity, which reports when the positions of the generated
        /// geometry need regenerating.
        /// </summary>
        public bool hasMoved { get { return false; } }
        /// <summary>Nothing is drawn, so no renderer gets a place in a batch.</summary>
        public int relativeDepth { get { return -1; } }
        public int absoluteDepth { get { return -1; } }
        /// <summary>The graphic's vertices as its last rebuild left them, one per triangle corner.</summary>
        public UIVertex[] vertices { get; internal set; } = new UIVertex[0];

        public void SetColor(Color c) { color = c; }
        public Color GetColor() { return color; }
        public void SetAlpha(float a) { color.a = a; }
        public float GetAlpha() { return color.a; }
        /// <summary>
        /// The rectangle is ignored and only the flag is set, unlike Unity, which clips the
        /// renderer to that rectangle.
        /// </summary>
        public void EnableRectClipping(Rect rect) { hasRectClipping = true; }
        public void DisableRectClipping() { hasRectClipping = false; }

        public int materialCount { get { return materials.Length; } set { System.Array.Resize(ref materials, Mathf.Max(0, value)); } }
        public int popMaterialCount { get { return popMaterials.Length; } set { System.Array.Resize(ref popMaterials, Mathf.Max(0, value)); } }
        public void SetMaterial(Material material, int index) { if (index >= materialCount) materialCount = index + 1; materials[index] = material; }
        public void SetMaterial(Material material, Texture texture) { materialCount = Mathf.Max(materialCount, 1); materials[0] = material; SetTexture(texture); }
        public Material GetMaterial() { return GetMaterial(0); }
        public Material GetMaterial(int index) { return index >= 0 && index < materialCount ? materials[index] : null; }
        public void SetPopMaterial(Material material, int index) { if (index >= popMaterialCount) popMaterialCount = index + 1; popMaterials[index] = material; }
        public Material GetPopMaterial(int index) { return index >= 0 && index < popMaterialCount ? popMaterials[index] : null; }
        /// <summary>
        /// Both calls drop their argument, unlike Unity, which hands the texture or mesh to the
        /// renderer to draw.
        /// </summary>
        public void SetTexture(Texture texture) { }
        public void SetMesh(Mesh mesh) { }
        /// <summary>
        /// Only the material counts are reset here and the vertices stay, unlike Unity, where Clear
        /// removes the cached vertices.
        /// </summary>
        public void Clear() { materialCount = 0; popMaterialCount = 0; }

        /// <summary>Splits vertices into one list per channel, with one index per vertex.</summary>
        public static void SplitUIVertexStreams(List<UIVertex> verts, List<Vector3> positions, List<Color32> colors, List<Vector2> uv0S, List<Vector2> uv1S, List<Vector3> normals, List<Vector4> tangents, List<int> indices)
        {
            positions.Clear(); colors.Clear(); uv0S.Clear(); uv1S.Clear(); normals.Clear(); tangents.Clear(); indices.Clear();
            AddUIVertexStream(verts, positions, colors, uv0S, uv1S, normals, tangents);
            for (int i = 0; i < verts.Count; i++) indices.Add(i);
        }

        /// <summary>Builds the vertex list back from the channels, one vertex per index.</summary>
        public static void CreateUIVertexStream(List<UIVertex> verts, List<Vector3> positions, List<Color32> colors, List<Vector2> uv0S, List<Vector2> uv1S, List<Vector3> normals, List<Vector4> tangents, List<int> indices)
        {
            verts.Clear();
            foreach (int i in indices)
                verts.Add(new UIVertex
                {
                    position = positions[i], color = i < colors.Count ? colors[i] : UIVertex.simpleVert.color,
                    uv0 = i < uv0S.Count ? uv0S[i] : Vector2.zero, uv1 = i < uv1S.Count ? uv1S[i] : Vector2.zero,
                    normal = i < normals.Count ? normals[i] : UIVertex.simpleVert.normal, tangent = i < tangents.Count ? tangents[i] : UIVertex.simpleVert.tangent,
                });
        }

        /// <summary>Appends each vertex's channels to the lists.</summary>
        public static void AddUIVertexStream(List<UIVertex> verts, List<Vector3> positions, List<Color32> colors, List<Vector2> uv0S, List<Vector2> uv1S, List<Vector3> normals, List<Vector4> tangents)
        {
            foreach (UIVertex v in verts)
            {
                positions.Add(v.position); colors.Add(v.color); uv0S.Add(v.uv0); uv1S.Add(v.uv1); normals.Add(v.normal); tangents.Add(v.tangent);
            }
        }
    }

    public struct UIVertex
    {
        public Vector3 position;
        public Vector3 normal;
        public Vector4 tangent;
        public Color32 color;
        public Vector2 uv0;
        public Vector2 uv1;
        public static UIVertex simpleVert = new UIVertex { normal = Vector3.back, tangent = new Vector4(1f, 0f, 0f, -1f), color = new Color32(255, 255, 255, 255) };
    }

    public class Font : Object
    {
        public Material material { get; set; }
    }

    public class RectOffset
    {
        public RectOffset() { }
        public RectOffset(int left, int right, int top, int bottom) { this.left = left; this.right = right; this.top = top; this.bottom = bottom; }
        public int left { get; set; }
        public int right { get; set; }
        public int top { get; set; }
        public int bottom { get; set; }
        public int horizontal { get { return left + right; } }
        public int vertical { get { return top + bottom; } }
    }

    public static class RectTransformUtility
    {
        /// <summary>The ray through a screen point: from the camera, or straight into the screen when there is none.</summary>
        public static Ray ScreenPointToRay(Camera cam, Vector2 screenPos)
        {
            if (cam != null) return cam.ScreenPointToRay(screenPos);
            return new Ray(new Vector3(screenPos.x, screenPos.y, -100f), Vector3.forward);
        }

        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            worldPoint = Vector3.zero;
            Ray ray = ScreenPointToRay(cam, screenPoint);
            var plane = new Plane(rect.rotation * Vector3.back, rect.position);
            if (!plane.Raycast(ray, out float enter)) return false;
            worldPoint = ray.GetPoint(enter);
            return true;
        }

        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = Vector2.zero;
            if (!ScreenPointToWorldPointInRectangle(rect, screenPoint, cam, out Vector3 world)) return false;
            localPoint = rect.InverseTransformPoint(world);
            return true;
        }

        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint) { return RectangleContainsScreenPoint(rect, screenPoint, null); }
        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
        {
            return ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out Vector2 local) && rect.rect.Contains(local);
        }

        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint)
        {
            return cam != null ? (Vector2)cam.WorldToScreenPoint(worldPoint) : new Vector2(worldPoint.x, worldPoint.y);
        }
    }
}
