// Stands in for the Unity engine: textures, materials, shaders, meshes and renderers. Nothing is
// drawn; each holds the values the scripts set and answers them back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Textures keep a Color32 array, and materials keep a dictionary keyed by property name.
    /// Renderers and mesh filters copy a shared material or mesh the first time materials, material
    /// or mesh is read. They mark the copy as theirs through its owner field, so later reads return
    /// that same copy.
    /// </summary>
    public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, ARGBHalf = 2, Shadowmap = 3, RGB565 = 4, ARGB4444 = 5, ARGB1555 = 6, Default = 7, DefaultHDR = 9, RFloat = 14, RGFloat = 15, RHalf = 15, R8 = 16 }
    public enum TextureFormat
    {
        Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, R16 = 9, DXT1 = 10, DXT5 = 12,
        RGBA4444 = 13, BGRA32 = 14, RHalf = 15, RGHalf = 16, RGBAHalf = 17, RFloat = 18, RGFloat = 19, RGBAFloat = 20,
        YUY2 = 21, DXT1Crunched = 28, DXT5Crunched = 29, PVRTC_RGB2 = 30, PVRTC_RGBA2 = 31, PVRTC_RGB4 = 32,
        PVRTC_RGBA4 = 33, ETC_RGB4 = 34, ATC_RGB4 = 35, ATC_RGBA8 = 36, EAC_R = 41, EAC_R_SIGNED = 42, EAC_RG = 43,
        EAC_RG_SIGNED = 44, ETC2_RGB = 45, ETC2_RGBA1 = 46, ETC2_RGBA8 = 47, ASTC_RGB_4x4 = 48, ASTC_RGB_5x5 = 49,
        ASTC_RGB_6x6 = 50, ASTC_RGB_8x8 = 51, ASTC_RGB_10x10 = 52, ASTC_RGB_12x12 = 53, ASTC_RGBA_4x4 = 54,
        ASTC_RGBA_5x5 = 55, ASTC_RGBA_6x6 = 56, ASTC_RGBA_8x8 = 57, ASTC_RGBA_10x10 = 58, ASTC_RGBA_12x12 = 59,
        ETC_RGB4_3DS = 60, ETC_RGBA8_3DS = 61
    }
    public enum TextureWrapMode { Repeat, Clamp }
    public enum FilterMode { Point, Bilinear, Trilinear }

    public class Texture : Object
    {
        public int width { get; set; }
        public int height { get; set; }
        public TextureWrapMode wrapMode { get; set; }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
    }

    public class Texture2D : Texture
    {
        // The plain image form EncodeToPNG/EncodeToJPG write and LoadImage reads: this tag, width,
        // height, then RGBA bytes row by row.
        static readonly byte[] tag = { (byte)'T', (byte)'X', (byte)'2', (byte)'D' };
        Color32[] pixels;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        /// <summary>
        /// The format and mipmap arguments are ignored here, unlike Unity, where the texture keeps
        /// its format and builds mip levels when mipmap is true.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            Allocate(width, height);
        }

        void Allocate(int w, int h)
        {
            width = w; height = h;
            pixels = new Color32[Math.Max(0, w * h)];
        }
        int Wrap(int v, int size) { return wrapMode == TextureWrapMode.Repeat ? (v % size + size) % size : Mathf.Clamp(v, 0, size - 1); }

        public Color GetPixel(int x, int y)
        {
            if (pixels.Length == 0) return Color.clear;
            return pixels[Wrap(y, height) * width + Wrap(x, width)];
        }
        public void SetPixel(int x, int y, Color color)
        {
            if (x >= 0 && y >= 0 && x < width && y < height) pixels[y * width + x] = color;
        }
        /// <summary>
        /// ReadPixels does nothing in this stub, so the pixels stay as they were, unlike Unity,
        /// which copies from the active render target into the texture.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void Apply() { }

        public byte[] EncodeToPNG() { return Encode(true); }
        /// <summary>As a JPG has no alpha channel, every pixel comes back opaque.</summary>
        public byte[] EncodeToJPG() { return Encode(false); }
        byte[] Encode(bool alpha)
        {
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            w.Write(tag); w.Write(width); w.Write(height);
            foreach (Color32 p in pixels) { w.Write(p.r); w.Write(p.g); w.Write(p.b); w.Write(alpha ? p.a : (byte)255); }
            return ms.ToArray();
        }

        /// <summary>Reads what EncodeToPNG writes. A PNG or JPEG file gives a blank texture of its
        /// size; any other data gives a blank 2x2 texture and false.</summary>
        public bool LoadImage(byte[] data)
        {
            if (data != null && data.Length >= 12 && data.Take(4).SequenceEqual(tag))
            {
                int w = BitConverter.ToInt32(data, 4), h = BitConverter.ToInt32(data, 8);
                if (w >= 0 && h >= 0 && data.Length >= 12 + 4L * w * h)
                {
                    Allocate(w, h);
                    for (int i = 0; i < pixels.Length; i++)
                        pixels[i] = new Color32(data[12 + 4 * i], data[13 + 4 * i], data[14 + 4 * i], data[15 + 4 * i]);
                    return true;
                }
            }
            int width, height;
            bool known = ImageSize(data ?? new byte[0], out width, out height);
            if (known) Allocate(width, height); else Allocate(2, 2);
            return known;
        }

        static int BigEndian(byte[] d, int at, int bytes) { int v = 0; for (int i = 0; i < bytes; i++) v = v << 8 | d[at + i]; return v; }

        static bool ImageSize(byte[] d, out int w, out int h)
        {
            w = h = 0;
            if (d.Length >= 24 && d[0] == 0x89 && d[1] == (byte)'P' && d[2] == (byte)'N' && d[3] == (byte)'G')
            {
                w = BigEndian(d, 16, 4); h = BigEndian(d, 20, 4);
                return true;
            }
            if (d.Length < 4 || d[0] != 0xFF || d[1] != 0xD8) return false;
            for (int i = 2; i + 9 < d.Length && d[i] == 0xFF; i += 2 + BigEndian(d, i + 2, 2))
            {
                byte marker = d[i + 1];
                if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                {
                    h = BigEndian(d, i + 5, 2); w = BigEndian(d, i + 7, 2);
                    return true;
                }
            }
            return false;
        }
    }

    public class RenderTexture : Texture
    {
        static readonly List<RenderTexture> pool = new List<RenderTexture>();
        bool inPool;

        public int depth { get; set; }
        public RenderTextureFormat format { get; set; }
        public bool isPowerOfTwo { get; set; }

        public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default) { }
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
        {
            this.width = width; this.height = height; this.depth = depth; this.format = format;
        }

        public static RenderTexture GetTemporary(int width, int height, int depthBuffer = 0, RenderTextureFormat format = RenderTextureFormat.Default)
        {
            RenderTexture rt = pool.FirstOrDefault(t => t.width == width && t.height == height && t.depth == depthBuffer && t.format == format);
            if (rt != null) pool.Remove(rt); else rt = new RenderTexture(width, height, depthBuffer, format);
            rt.inPool = false;
            return rt;
        }
        public static void ReleaseTemporary(RenderTexture temp)
        {
            if (temp == null || temp.inPool) return;
            temp.inPool = true;
            pool.Add(temp);
        }
    }

    public sealed class Shader : Object
    {
        static readonly Dictionary<string, Shader> found = new Dictionary<string, Shader>();
        static readonly HashSet<string> keywords = new HashSet<string>();
        static readonly Dictionary<string, object> globals = new Dictionary<string, object>();

        public static Shader Find(string name)
        {
            if (name == null) return null;
            // Any non-null name gives a shader here, cached by name, unlike Unity, which returns
            // null for a shader it cannot find.
            if (!found.TryGetValue(name, out Shader s)) found[name] = s = new Shader { name = name };
            return s;
        }
        /// <summary>
        /// Always true here, unlike Unity, where it depends on the graphics hardware.
        /// </summary>
        public bool isSupported { get { return true; } }
        public static void EnableKeyword(string keyword) { keywords.Add(keyword); }
        public static void DisableKeyword(string keyword) { keywords.Remove(keyword); }
        public static bool IsKeywordEnabled(string keyword) { return keywords.Contains(keyword); }
        public static void SetGlobalVector(string name, Vector4 value) { globals[name] = value; }
        public static Vector4 GetGlobalVector(string name) { return globals.TryGetValue(name, out object v) ? (Vector4)v : Vector4.zero; }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        internal Renderer owner;

        public Shader shader { get; set; }
        public int renderQueue { get; set; } = -1;

        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source)
        {
            shader = source.shader; name = source.name; renderQueue = source.renderQueue;
            values = new Dictionary<string, object>(source.values);
        }

        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }

        T Get<T>(string name, T fallback) { return values.TryGetValue(name, out object v) && v is T t ? t : fallback; }
        /// <summary>
        /// True only once a value has been set under that name, unlike Unity, which answers whether
        /// the material's shader declares the property.
        /// </summary>
        public bool HasProperty(string name) { return name != null && values.ContainsKey(name); }
        public void SetFloat(string name, float value) { values[name] = value; }
        public float GetFloat(string name) { return Get(name, 0f); }
        public void SetColor(string name, Color value) { values[name] = value; }
        public Color GetColor(string name) { return Get(name, Color.white); }
        public void SetVector(string name, Vector4 value) { values[name] = value; }
        public Vector4 GetVector(string name) { return Get(name, Vector4.zero); }
        public void SetMatrix(string name, Matrix4x4 value) { values[name] = value; }
        public Matrix4x4 GetMatrix(string name) { return Get(name, Matrix4x4.identity); }
        public void SetTexture(string name, Texture value) { values[name] = value; }
        public Texture GetTexture(string name) { return Get<Texture>(name, null); }
        public void SetTextureOffset(string name, Vector2 value) { values[name + "_ST.offset"] = value; }
        public Vector2 GetTextureOffset(string name) { return Get(name + "_ST.offset", Vector2.zero); }
        public void SetTextureScale(string name, Vector2 value) { values[name + "_ST.scale"] = value; }
        public Vector2 GetTextureScale(string name) { return Get(name + "_ST.scale", Vector2.one); }
    }

    /// <summary>Its arrays are copied in and out, so a script's edits reach it only when written back.</summary>
    public class Mesh : Object
    {
        Vector3[] vertexArray = new Vector3[0], normalArray = new Vector3[0];
        Vector2[] uvArray = new Vector2[0];
        Color[] colorArray = new Color[0];
        int[] triangleArray = new int[0];
        internal MeshFilter owner;

        static T[] Copy<T>(T[] a) { return a == null ? new T[0] : (T[])a.Clone(); }
        public Vector3[] vertices { get { return Copy(vertexArray); } set { vertexArray = Copy(value); } }
        public Vector3[] normals { get { return Copy(normalArray); } set { normalArray = Copy(value); } }
        public Vector2[] uv { get { return Copy(uvArray); } set { uvArray = Copy(value); } }
        public Color[] colors { get { return Copy(colorArray); } set { colorArray = Copy(value); } }
        public int[] triangles { get { return Copy(triangleArray); } set { triangleArray = Copy(value); } }

        /// <summary>The box around the vertices.</summary>
        public Bounds bounds
        {
            get
            {
                if (vertexArray.Length == 0) return default(Bounds);
                var b = new Bounds(vertexArray[0], Vector3.zero);
                foreach (Vector3 v in vertexArray) b.Encapsulate(v);
                return b;
            }
        }
    }

    public class Renderer : Component
    {
        Material[] shared = new Material[0];

        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }
        public int lightmapIndex { get; set; } = -1;
        public Vector4 lightmapScaleOffset { get; set; } = new Vector4(1f, 1f, 0f, 0f);

        public Bounds bounds
        {
            get
            {
                // Only the MeshFilter's mesh is used, and without one the box is a point at the
                // position, unlike Unity, where each renderer type is bounded by its own geometry.
                MeshFilter f = GetComponent<MeshFilter>();
                Bounds local = f != null && f.sharedMesh != null ? f.sharedMesh.bounds : default(Bounds);
                var b = new Bounds(transform.TransformPoint(local.center), Vector3.zero);
                for (int i = 0; i < 8; i++)
                    b.Encapsulate(transform.TransformPoint(local.center + Vector3.Scale(local.extents, new Vector3((i & 1) * 2 - 1, (i & 2) - 1, (i & 4) / 2 - 1))));
                return b;
            }
        }

        public Material sharedMaterial
        {
            get { return shared.Length > 0 ? shared[0] : null; }
            set { shared = shared.Length == 0 ? new Material[1] : (Material[])shared.Clone(); shared[0] = value; }
        }
        public Material[] sharedMaterials { get { return (Material[])shared.Clone(); } set { shared = value != null ? (Material[])value.Clone() : new Material[0]; } }

        /// <summary>The renderer's own copies of its materials, each made when first read here;
        /// materials given through material/materials count as its own.</summary>
        public Material[] materials
        {
            get
            {
                for (int i = 0; i < shared.Length; i++)
                    if (shared[i] != null && shared[i].owner != this)
                        shared[i] = new Material(shared[i]) { name = shared[i].name + " (Instance)", owner = this };
                return (Material[])shared.Clone();
            }
            set { sharedMaterials = value; foreach (Material m in shared) if (m != null) m.owner = this; }
        }
        public Material material
        {
            get { Material[] m = materials; return m.Length > 0 ? m[0] : null; }
            set { sharedMaterial = value; if (value != null) value.owner = this; }
        }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer { }

    public class LineRenderer : Renderer { }

    public class TrailRenderer : Renderer
    {
        public float time { get; set; } = 5f;
    }

    public class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }
        /// <summary>The filter's own copy of its mesh, made when first read here; a mesh given
        /// through mesh counts as its own.</summary>
        public Mesh mesh
        {
            get
            {
                if (sharedMesh != null && sharedMesh.owner != this)
                {
                    sharedMesh = (Mesh)Instantiate(sharedMesh);
                    sharedMesh.owner = this;
                }
                return sharedMesh;
            }
            set { sharedMesh = value; if (value != null) value.owner = this; }
        }
    }

    public sealed class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        /// <summary>The pivot in pixels from the rect's corner.</summary>
        public Vector2 pivot { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture = texture, rect = rect, pivot = Vector2.Scale(pivot, rect.size), name = texture != null ? texture.name : "" };
        }
    }

    public class Projector : Behaviour
    {
        public Material material { get; set; }
        public bool orthographic { get; set; }
    }

    public static class Graphics
    {
        /// <summary>
        /// All three overloads do nothing, unlike Unity, which draws source into dest through the
        /// material.
        /// </summary>
        public static void Blit(Texture source, RenderTexture dest) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass) { }
    }

    /// <summary>Editor debug drawing: nothing is drawn.</summary>
    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;
        public static void DrawLine(Vector3 from, Vector3 to) { }
        public static void DrawCube(Vector3 center, Vector3 size) { }
        public static void DrawWireCube(Vector3 center, Vector3 size) { }
        public static void DrawSphere(Vector3 center, float radius) { }
    }

    public static class GL
    {
        /// <summary>
        /// Returns proj unchanged, unlike Unity, which adjusts the matrix for the graphics API's
        /// depth range and render-texture flipping.
        /// </summary>
        public static Matrix4x4 GetGPUProjectionMatrix(Matrix4x4 proj, bool renderIntoTexture) { return proj; }
    }

    public class Gradient
    {
        public GradientColorKey[] colorKeys { get; set; } = { new GradientColorKey(Color.white, 0f), new GradientColorKey(Color.white, 1f) };
        public GradientAlphaKey[] alphaKeys { get; set; } = { new GradientAlphaKey(1f, 0f), new GradientAlphaKey(1f, 1f) };

        public Color Evaluate(float time)
        {
            Color c = Blend(colorKeys.Select(k => new KeyValuePair<float, Color>(k.time, k.color)).ToArray(), time);
            float a = Blend(alphaKeys.Select(k => new KeyValuePair<float, Color>(k.time, new Color(k.alpha, 0f, 0f))).ToArray(), time).r;
            return new Color(c.r, c.g, c.b, a);
        }

        static Color Blend(KeyValuePair<float, Color>[] keys, float t)
        {
            if (keys.Length == 0) return Color.white;
            keys = keys.OrderBy(k => k.Key).ToArray();
            if (t <= keys[0].Key) return keys[0].Value;
            for (int i = 1; i < keys.Length; i++)
                if (t <= keys[i].Key) return Color.Lerp(keys[i - 1].Value, keys[i].Value, (t - keys[i - 1].Key) / (keys[i].Key - keys[i - 1].Key));
            return keys[keys.Length - 1].Value;
        }
    }

    public struct GradientColorKey
    {
        public Color color;
        public float time;
        public GradientColorKey(Color col, float time) { color = col; this.time = time; }
    }

    public struct GradientAlphaKey
    {
        public float alpha;
        public float time;
        public GradientAlphaKey(float alpha, float time) { this.alpha = alpha; this.time = time; }
    }
}
