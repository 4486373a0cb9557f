// Stands in for the Unity engine: the UI graphics (Graphic, Text, Image, RawImage), the mesh
// effects and VertexHelper. Nothing is drawn; each holds the values the scripts set, and the
// effects really edit the vertices handed to them.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// Holds the values the scripts set on UI graphics and keeps a list of graphics whose mesh must
    /// be rebuilt. A graphic joins the list when it or one of its mesh effects is enabled, or when
    /// SetVerticesDirty is called. RebuildDirty then empties the list, builds each graphic's quad,
    /// runs the mesh effects over it and stores the resulting vertices on the canvas renderer.
    /// </summary>
    [RequireComponent(typeof(RectTransform), typeof(CanvasRenderer))]
    public abstract class Graphic : UIBehaviour
    {
        static Material defaultGraphicMaterial;
        Material mat;

        public static Material defaultMaterial
        {
            get { return defaultGraphicMaterial ?? (defaultGraphicMaterial = new Material(Shader.Find("UI/Default")) { name = "Default UI Material" }); }
        }

        public virtual Color color { get; set; } = Color.white;
        /// <summary>The material set, or the shared default UI material when none is.</summary>
        public virtual Material material { get { return mat != null ? mat : defaultMaterial; } set { mat = value; } }
        /// <summary>
        /// This stub gives null, unlike Unity, whose base Graphic gives a plain white texture.
        /// </summary>
        public virtual Texture mainTexture { get { return null; } }
        public bool raycastTarget { get; set; } = true;
        public RectTransform rectTransform { get { return transform as RectTransform; } }
        public Canvas canvas { get { return GetComponentInParent<Canvas>(); } }
        public CanvasRenderer canvasRenderer { get { return GetComponent<CanvasRenderer>() ?? gameObject.AddComponent<CanvasRenderer>(); } }

        public virtual void SetNativeSize() { }
        /// <summary>Has the mesh rebuilt after this frame's LateUpdate.</summary>
        public virtual void SetVerticesDirty() { if (!dirtyGraphics.Contains(this)) dirtyGraphics.Add(this); }
        /// <summary>Nothing is drawn, so there is no material to rebuild.</summary>
        public virtual void SetMaterialDirty() { }

        protected override void OnEnable() { SetVerticesDirty(); }

        static readonly List<Graphic> dirtyGraphics = new List<Graphic>();

        /// <summary>
        /// Unity's canvas update: each dirty active graphic builds the quad of its rect in its colour,
        /// its mesh effects edit it in component order, and its canvas renderer keeps the result.
        /// </summary>
        internal static void RebuildDirty()
        {
            Graphic[] dirty = dirtyGraphics.ToArray();
            dirtyGraphics.Clear();
            foreach (Graphic g in dirty)
            {
                if (!g || !g.IsActive()) continue;
                Rect r = g.rectTransform.rect;
                var vh = new VertexHelper();
                UIVertex v = UIVertex.simpleVert;
                v.color = g.color;
                // Every graphic gets this single quad, Text and Image included, unlike Unity,
                // which builds one quad per glyph for text and nine for a sliced image.
                foreach (Vector2 corner in new[] { new Vector2(0f, 0f), new Vector2(0f, 1f), new Vector2(1f, 1f), new Vector2(1f, 0f) })
                {
                    v.position = new Vector3(r.x + corner.x * r.width, r.y + corner.y * r.height, 0f);
                    v.uv0 = corner;
                    vh.AddVert(v);
                }
                vh.AddTriangle(0, 1, 2);
                vh.AddTriangle(2, 3, 0);
                foreach (BaseMeshEffect effect in g.GetComponents<BaseMeshEffect>()) effect.ModifyMesh(vh);
                var stream = new List<UIVertex>();
                vh.GetUIVertexStream(stream);
                g.canvasRenderer.vertices = stream.ToArray();
            }
        }

        /// <summary>False under an enabled canvas group that blocks no raycasts.</summary>
        public virtual bool Raycast(Vector2 sp, Camera eventCamera)
        {
            foreach (CanvasGroup g in CanvasGroup.Over(transform)) if (!g.blocksRaycasts) return false;
            return true;
        }

        protected void SetSize(Vector2 size)
        {
            RectTransform rt = rectTransform;
            if (rt == null) return;
            rt.anchorMax = rt.anchorMin;
            rt.sizeDelta = size;
        }
    }

    public abstract class MaskableGraphic : Graphic
    {
        public bool maskable { get; set; } = true;

        public virtual Material GetModifiedMaterial(Material baseMaterial) { return baseMaterial; }
        public virtual void SetClipRect(Rect clipRect, bool validRect)
        {
            if (validRect) canvasRenderer.EnableRectClipping(clipRect); else canvasRenderer.DisableRectClipping();
        }
        /// <summary>Culled when the clip rectangle (in root canvas space) is invalid or misses the graphic.</summary>
        public virtual void Cull(Rect clipRect, bool validRect)
        {
            bool cull = !validRect;
            Canvas c = canvas;
            if (!cull && c != null && rectTransform != null)
            {
                var corners = new Vector3[4];
                rectTransform.GetWorldCorners(corners);
                Vector3 a = c.rootCanvas.transform.InverseTransformPoint(corners[0]), b = c.rootCanvas.transform.InverseTransformPoint(corners[2]);
                cull = !clipRect.Overlaps(Rect.MinMaxRect(Mathf.Min(a.x, b.x), Mathf.Min(a.y, b.y), Mathf.Max(a.x, b.x), Mathf.Max(a.y, b.y)));
            }
            canvasRenderer.cull = cull;
        }
    }

    public class Text : MaskableGraphic, ILayoutElement
    {
        string value = "";

        public virtual string text { get { return value; } set { this.value = value ?? ""; } }
        public Font font { get; set; }
        public int fontSize { get; set; } = 14;
        public FontStyle fontStyle { get; set; }
        public TextAnchor alignment { get; set; }
        public float lineSpacing { get; set; } = 1f;
        public bool supportRichText { get; set; } = true;
        public override Texture mainTexture { get { return font != null && font.material != null ? font.material.mainTexture : null; } }
        public float pixelsPerUnit { get { Canvas c = canvas; return c != null ? c.scaleFactor : 1f; } }

        /// <summary>A plain measure: wide (CJK) characters a font size across, others half of it.</summary>
        public virtual float preferredWidth
        {
            get
            {
                float widest = 0f;
                foreach (string line in text.Split('\n'))
                {
                    float w = 0f;
                    // The stub ignores the font and style, and it counts rich text tags as visible
                    // characters. Unity measures glyphs with the font and leaves out the tags when
                    // rich text is on.
                    foreach (char ch in line) w += ch >= '\u2E80' ? fontSize : fontSize * 0.5f;
                    widest = Mathf.Max(widest, w);
                }
                return widest;
            }
        }
        public virtual float preferredHeight { get { return text.Split('\n').Length * fontSize * lineSpacing; } }
        public virtual float minWidth { get { return 0f; } }
        public virtual float minHeight { get { return 0f; } }
    }

    public class Image : MaskableGraphic
    {
        public enum Type { Simple, Sliced, Tiled, Filled }
        public enum FillMethod { Horizontal, Vertical, Radial90, Radial180, Radial360 }

        Sprite overrideSpr;
        float fill = 1f;

        public Sprite sprite { get; set; }
        public Sprite overrideSprite { get { return overrideSpr != null ? overrideSpr : sprite; } set { overrideSpr = value; } }
        public Type type { get; set; }
        public FillMethod fillMethod { get; set; } = FillMethod.Radial360;
        public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
        public int fillOrigin { get; set; }
        public bool fillClockwise { get; set; } = true;
        public bool preserveAspect { get; set; }
        public override Texture mainTexture { get { return overrideSprite != null ? overrideSprite.texture : null; } }
        /// <summary>
        /// This stub uses the sprite's rect in pixels as the size, unlike Unity, which also scales
        /// it by the sprite's pixels per unit against the canvas.
        /// </summary>
        public override void SetNativeSize() { if (overrideSprite != null) SetSize(overrideSprite.rect.size); }
    }

    public class RawImage : MaskableGraphic
    {
        public Texture texture { get; set; }
        public Rect uvRect { get; set; } = new Rect(0f, 0f, 1f, 1f);
        public override Texture mainTexture { get { return texture; } }
        public override void SetNativeSize() { if (texture != null) SetSize(new Vector2(texture.width * uvRect.width, texture.height * uvRect.height)); }
    }

    public abstract class BaseMeshEffect : UIBehaviour
    {
        public Graphic graphic { get { return GetComponent<Graphic>(); } }
        protected override void OnEnable() { if (graphic != null) graphic.SetVerticesDirty(); }
        protected override void OnDisable() { if (graphic != null) graphic.SetVerticesDirty(); }
        public abstract void ModifyMesh(VertexHelper vh);
        /// <summary>Nothing is drawn, so there is no built mesh to edit.</summary>
        public virtual void ModifyMesh(Mesh mesh) { }
    }

    public class Shadow : BaseMeshEffect
    {
        public Color effectColor { get; set; } = new Color(0f, 0f, 0f, 0.5f);
        public Vector2 effectDistance { get; set; } = new Vector2(1f, -1f);
        public bool useGraphicAlpha { get; set; } = true;

        public override void ModifyMesh(VertexHelper vh)
        {
            if (!IsActive()) return;
            var verts = new List<UIVertex>();
            vh.GetUIVertexStream(verts);
            ApplyShadow(verts, verts.Count, effectDistance.x, effectDistance.y);
            vh.Clear();
            vh.AddUIVertexTriangleStream(verts);
        }

        /// <summary>Puts an offset copy of the last count vertices, in the effect colour, before them.</summary>
        protected void ApplyShadow(List<UIVertex> verts, int count, float x, float y)
        {
            int start = verts.Count - count;
            var copies = new List<UIVertex>(count);
            for (int i = start; i < verts.Count; i++)
            {
                UIVertex v = verts[i];
                v.position += new Vector3(x, y, 0f);
                Color32 c = effectColor;
                if (useGraphicAlpha) c.a = (byte)(c.a * verts[i].color.a / 255);
                v.color = c;
                copies.Add(v);
            }
            verts.InsertRange(start, copies);
        }
    }

    public class Outline : Shadow
    {
        public override void ModifyMesh(VertexHelper vh)
        {
            if (!IsActive()) return;
            var verts = new List<UIVertex>();
            vh.GetUIVertexStream(verts);
            int count = verts.Count;
            Vector2 d = effectDistance;
            ApplyShadow(verts, count, d.x, d.y);
            ApplyShadow(verts, count, d.x, -d.y);
            ApplyShadow(verts, count, -d.x, d.y);
            ApplyShadow(verts, count, -d.x, -d.y);
            vh.Clear();
            vh.AddUIVertexTriangleStream(verts);
        }
    }

    /// <summary>The vertices and triangles of a graphic, as mesh effects edit them.</summary>
    public class VertexHelper : IDisposable
    {
        readonly List<UIVertex> verts = new List<UIVertex>();
        readonly List<int> indices = new List<int>();

        public int currentVertCount { get { return verts.Count; } }
        public int currentIndexCount { get { return indices.Count; } }
        public void Clear() { verts.Clear(); indices.Clear(); }
        public void PopulateUIVertex(ref UIVertex vertex, int i) { vertex = verts[i]; }
        public void SetUIVertex(UIVertex vertex, int i) { verts[i] = vertex; }
        public void AddVert(UIVertex v) { verts.Add(v); }
        public void AddTriangle(int idx0, int idx1, int idx2) { indices.Add(idx0); indices.Add(idx1); indices.Add(idx2); }
        /// <summary>One vertex per triangle corner.</summary>
        public void GetUIVertexStream(List<UIVertex> stream) { stream.Clear(); foreach (int i in indices) stream.Add(verts[i]); }
        public void AddUIVertexTriangleStream(List<UIVertex> stream) { foreach (UIVertex v in stream) { indices.Add(verts.Count); verts.Add(v); } }
        public void Dispose() { Clear(); }
    }
}
