// Stands in for the Unity engine: particle systems. Nothing is emitted or drawn; a system keeps
// whether it plays, and Play/Stop reach its child systems as in Unity.

namespace UnityEngine
{
    public enum ParticleSystemScalingMode { Hierarchy, Local, Shape }

    public partial class ParticleSystem : Component
    {
        public struct ShapeModule { }

        public bool isPlaying { get; private set; }
        public float startSize { get; set; } = 1f;

        ParticleSystem[] Systems(bool withChildren) { return withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this }; }
        public void Play() { Play(true); }
        public void Play(bool withChildren) { foreach (ParticleSystem p in Systems(withChildren)) p.isPlaying = true; }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren) { foreach (ParticleSystem p in Systems(withChildren)) p.isPlaying = false; }
    }

    public class ParticleSystemRenderer : Renderer { }
}
