// TEMPORARY, to be deleted at merge: bare forms of rendering types (written by the rendering
// area) that the UI stand-in names, so this branch builds on its own.
namespace UnityEngine
{
    public partial class Camera : Behaviour
    {
        public static Camera main { get { return null; } }
        public Vector3 WorldToScreenPoint(Vector3 position) { return position; }
        public Ray ScreenPointToRay(Vector3 position) { return new Ray(position, Vector3.forward); }
    }
    public class Texture : Object { public virtual int width { get; set; } public virtual int height { get; set; } }
    public class Texture2D : Texture { }
    public sealed class Shader : Object { public static Shader Find(string name) { return new Shader { name = name }; } }
    public class Material : Object
    {
        public Material(Shader shader) { }
        public Texture mainTexture { get; set; }
    }
    public sealed class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
    }
}
