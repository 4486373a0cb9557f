/*
 * Camera image effect that blurs the frame and can also blend that blur with the sharp image by
 * depth to give a focus effect. OnRenderImage downsamples the input with shader pass 0. It then
 * runs blurIterations rounds of a horizontal pass 1 and a vertical pass 2 between temporary render
 * textures, and writes the result to the destination. When depthBlur is set, the blurred texture
 * goes to a second material along with focus parameters, and that pass writes the destination
 * again from the sharp input. If sourceRt is set, it replaces the camera's own input.
 */
using System;
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    [AddComponentMenu("Image Effects/Blur/Blur (Optimized)")]
    [RequireComponent(typeof (Camera))]
    [ExecuteInEditMode]
    public class BlurOptimized :  PostEffectsBase
    {
		public Shader blurShader;
        private Material blurMaterial = null;
        [Range(0.0f, 2.0f)]
        public int downsample = 1;
		[Range(0.0f, 10.0f)]
		public float blurSize = 3.0f;
		[Range(1.0f, 4.0f)]
        public int blurIterations = 2;

        public Texture2D m_FCtexture;



        public bool m_depthBlur = false;

        /// <summary>
        /// Turning this off also clears focalTransform, so focus falls back to focalLength.
        /// </summary>
        public bool depthBlur
        {
            get
            {
                return m_depthBlur;
            }
            set
            {
                m_depthBlur = value;
                if(!value)
                {
                    focalTransform = null;
                }

            }
        }

        public Transform focalTransform = null;

        public float aperture = 15;
        public float focalLength = 5;
        public float focalSize = 0;

        private Camera m_camera = null;

        public Shader depthShader;
        private Material depthMaterial = null;
        public RenderTexture sourceRt;

        public override bool CheckResources() 
        {
			CheckSupport (false);
            
            blurMaterial = CheckShaderAndCreateMaterial(blurShader,blurMaterial);
            depthMaterial = CheckShaderAndCreateMaterial(depthShader, depthMaterial);


            if (!isSupported)
                ReportAutoDisable ();
			return isSupported;
		}

        public void OnDisable() 
        {
            if(blurMaterial)
                DestroyImmediate(blurMaterial);
        }

        // Called by the camera to apply the image effect
        public void OnRenderImage (RenderTexture source, RenderTexture destination)
        {
            RenderTexture tSource;
            if (sourceRt != null)
            {
                tSource = sourceRt;
            }
            else
            {
                tSource = source;
            }

            // When CheckResources fails, the input is copied through unchanged.
            if(!CheckResources ()) 
            {
                Graphics.Blit(tSource, destination);
                return;
            }

			// With downsample 1 this is 0.5, so blurSize 3 gives a sample offset of 1.5.
			float widthMod = 1.0f / (1.0f * (1<<downsample));

			blurMaterial.SetVector ("_Parameter", new Vector4(blurSize * widthMod, -blurSize * widthMod, 0.0f,0.0f));        
            blurMaterial.SetTexture("_FC", m_FCtexture);

            tSource.filterMode = FilterMode.Bilinear;

            // Each shift step halves the size, so 1920 wide with downsample 1 becomes 960.
            int rtW = tSource.width >> downsample;
            int rtH = tSource.height >>downsample;
            RenderTexture temp2 = RenderTexture.GetTemporary (rtW, rtH, 0, tSource.format);
            temp2.filterMode = FilterMode.Bilinear;
            Graphics.Blit (tSource, temp2 ,blurMaterial,0);
            for (int i = 0; i < blurIterations; i++)
            {
                // Each round widens the offsets by its index, giving 1.5 and then 2.5 for the
                // example above.
                float r = i*1.0f;
                //----------------------------Horizontal
                blurMaterial.SetVector("_Parameter", new Vector4(blurSize * widthMod + r, -blurSize * widthMod - r, 0.0f, 0.0f));
                RenderTexture temp1 = RenderTexture.GetTemporary(rtW, rtH, 0, tSource.format);
                temp1.filterMode = FilterMode.Bilinear;
                Graphics.Blit(temp2, temp1, blurMaterial, 1);
                // Each pass takes a fresh temporary and releases the one it read, so only temp2 is
                // still held after the loop.
                RenderTexture.ReleaseTemporary(temp2);
                temp2 = temp1;

                //----------------------------Vertical
                temp1 = RenderTexture.GetTemporary (rtW, rtH, 0, tSource.format);
                temp1.filterMode = FilterMode.Bilinear;
                Graphics.Blit(temp2,temp1,blurMaterial,2);
                RenderTexture.ReleaseTemporary(temp2);
                temp2 = temp1;
                
            }

            Graphics.Blit(temp2, destination);

            if (depthBlur)
            {
                depthMaterial.SetTexture("_BlurTex",temp2);
                
                
                if(aperture < 0)
                {
                    aperture = 0;
                }

                focalSize = Mathf.Clamp(focalSize, 0, 2);

                if(null == m_camera)
                {
                    m_camera = this.gameObject.GetComponent<Camera>();
                }

                m_camera.depthTextureMode = DepthTextureMode.Depth;
                float _farClip = (m_camera.farClipPlane - m_camera.nearClipPlane);
                float _focal;
                // Focus depth is normalised over the clip range: with near 0.3 and far 1000, a
                // focus object 100.3 units ahead gives 100 / 999.7, about 0.1.
                if(focalTransform)
                {
                    Vector3 _vec = m_camera.WorldToViewportPoint(focalTransform.position);
                    _focal = (_vec.z - m_camera.nearClipPlane) / _farClip;
                }
                else
                {
                    // Without a focus object, a point (focalLength - near) units ahead of the
                    // camera is measured instead.
                    _focal = m_camera.WorldToViewportPoint((focalLength - m_camera.nearClipPlane) * m_camera.transform.forward + m_camera.transform.position).z / _farClip;
                }
               
                
                // The default aperture of 15 is passed as 1.5.
                depthMaterial.SetVector("_CurveParams", new Vector4(1.0f, focalSize, aperture / 10.0f, _focal ));

                Graphics.Blit(tSource, destination,depthMaterial);
            }

            // Released only here, because the depth pass reads it as _BlurTex.
            RenderTexture.ReleaseTemporary(temp2);
        }
    }
}
