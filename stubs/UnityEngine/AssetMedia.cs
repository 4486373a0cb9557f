// Stands in for the Unity engine: images loaded as assets or through WWW become Texture2D or
// Sprite (pixels as Texture2D.LoadImage reads them; a blank texture when it can't); sounds become
// AudioClips of one second.
using System;
using System.Linq;

namespace UnityEngine
{
    static partial class AssetFiles
    {
        static readonly string[] imageExtensions = { ".png", ".jpg", ".jpeg", ".tga", ".psd" };
        static readonly string[] audioExtensions = { ".wav", ".ogg", ".mp3" };

        static partial void ConvertMediaPart(string name, string ext, byte[] data, Type type, bool probe, ref Object result)
        {
            if (audioExtensions.Contains(ext) && type.IsAssignableFrom(typeof(AudioClip)))
            {
                // Nothing is played: a clip of one second stands for the sound.
                result = probe ? (Object)new Texture2D(1, 1) : AudioClip.Create(name, 44100, 2, 44100, false);
                return;
            }
            if (!imageExtensions.Contains(ext) || !(type.IsAssignableFrom(typeof(Texture2D)) || type == typeof(Sprite))) return;
            if (probe) { result = new Texture2D(1, 1); return; }
            Texture2D texture = LoadTexture(name, data);
            result = type == typeof(Sprite)
                ? Sprite.Create(texture, new Rect(0f, 0f, texture.width, texture.height), new Vector2(0.5f, 0.5f))
                : (Object)texture;
            result.name = name;
        }

        internal static Texture2D LoadTexture(string name, byte[] data)
        {
            var texture = new Texture2D(2, 2);
            texture.LoadImage(data);
            texture.name = name;
            return texture;
        }
    }

    public partial class WWW
    {
        public Texture2D texture { get { return AssetFiles.LoadTexture(url, bytes ?? new byte[0]); } }
        public Texture2D textureNonReadable { get { return texture; } }
        public void LoadImageIntoTexture(Texture2D tex) { if (bytes != null) tex.LoadImage(bytes); }
        public AudioClip GetAudioClip(bool threeD) { return bytes == null ? null : AudioClip.Create(url, 44100, 2, 44100, false); }
        public AudioClip GetAudioClip(bool threeD, bool stream) { return GetAudioClip(threeD); }
        public AudioClip audioClip { get { return GetAudioClip(true); } }
    }
}
