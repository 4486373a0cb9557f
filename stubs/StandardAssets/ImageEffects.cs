// Stands in for the image effects of Unity's Standard Assets (renderer effects: nothing is drawn
// here). PostEffectsBase makes the materials its effects ask for and tells whether the effect can
// run; BloomOptimized holds the bloom settings the game sets.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class PostEffectsBase : MonoBehaviour
    {
        /// <summary>Whether the effect can run; cleared by a missing or unsupported shader.</summary>
        protected bool isSupported = true;

        /// <summary>Gets the effect's materials ready; false when the effect can't run.</summary>
        public virtual bool CheckResources()
        {
            return isSupported;
        }

        /// <summary>
        /// Starts a check over: the device must take image effects and render textures (depth
        /// textures, asked for by needDepth, every device here has).
        /// </summary>
        protected bool CheckSupport(bool needDepth)
        {
            isSupported = SystemInfo.supportsImageEffects && SystemInfo.supportsRenderTextures;
            return isSupported;
        }

        /// <summary>The material kept if it already uses the shader, else a new one; null for a missing shader.</summary>
        protected Material CheckShaderAndCreateMaterial(Shader s, Material m2Create)
        {
            if (s == null || !s.isSupported)
            {
                isSupported = false;
                return null;
            }
            if (m2Create != null && m2Create.shader == s) return m2Create;
            return new Material(s) { hideFlags = HideFlags.DontSave };
        }

        /// <summary>Reports that the effect can't run here and turns it off.</summary>
        protected void ReportAutoDisable()
        {
            Debug.LogWarning("The image effect " + ToString() + " has been disabled as it is not supported here.");
            enabled = false;
        }
    }

    public class BloomOptimized : PostEffectsBase
    {
        public float threshold;
        public float intensity;
        public float blurSize;
        public int blurIterations;
    }
}
