/*
 * Keeps scene rendering settings in static fields and pushes them onto the main camera,
 * RenderSettings, QualitySettings, Time and the screen. Load fetches a SceneData through CfgTool's
 * cache, finds the main camera and loads the lightmap info. ApplyLightMap later places that info
 * on the object tagged LightmapRootObj, and Clear unloads it. InitSceneConfig pushes the fog,
 * bloom, particle, render-texture and cull settings together. Each UI setter updates one field and
 * reapplies only that setting. Most private helpers fetch the main camera from the proxy again
 * each time instead of trusting the cached one, and they log and return when the camera or the
 * needed component is absent.
 */
using UnityEngine;

public class ArtToolLogicApi
{
    /// <summary>
    /// Screen height is read the first time this property is used and then cached, with 0 meaning
    /// not read yet. Later SetResolution calls do not change the cached value, so the full-size
    /// resolution can always be restored.
    /// </summary>
    static public int m_SysResolutionHeight
    {
        get
        {
            if (0 == _sysResolutionHeight )
            {
                _sysResolutionHeight = Screen.height;
            }
            return _sysResolutionHeight;
        }
    }
    /// <summary>
    /// Width is cached the same way, so shrinking and restoring always measure from the first size
    /// read.
    /// </summary>
    static public int m_SysResolutionWidth
    {
        get
        {
            if (0 == _sysResolutionWidth)
            {
                _sysResolutionWidth = Screen.width;
            }
            return _sysResolutionWidth;
        }
    }

    /// <summary>
    /// Starts true, so a first SetShrinkResolutionKey(true) call returns early without changing the
    /// resolution.
    /// </summary>
    static bool m_shrinkResolutionKey = true;
    static bool m_selectEffectKey = true;
    static bool m_bloomKey;
    static bool m_fogKey;
    static bool m_sceneParticleKey;
    static float m_fightBgRenderTextureSize = 0.5f;

    /// <summary>
    /// Cull distance for layer 0, while m_characterDis is used for layer 8 (see SetCameraCullData).
    /// </summary>
    static float m_defaultDis = 30;
    static float m_characterDis = 25;
    static float m_farClipDis = 1000;

    /// <summary>
    /// Filled by GetSceneParticles and stays null until an object tagged SceneEffect has been
    /// found, so toggling scene particles does nothing before that.
    /// </summary>
    static ParticleSystem[] m_sceneParticles;
    static Camera cam;
    static Camera m_shadowcam;

    static int _sysResolutionWidth;
    static int _sysResolutionHeight;

    /// <summary>
    /// Holds the last SceneData from Load, and ApplyLightMap reads it, so Load must run first.
    /// </summary>
    static SceneData curData;

    #region Load
    public static void Load(string filaName)
    {
        // CfgTool caches by name, so loading the same file again returns the same SceneData
        // instance.
        curData = CfgTool.Load(filaName);

        // When the config is missing, cam and m_shadowcam keep their earlier values.
        if (curData == null) return;

        //module
        cam = TalnoRa.Proxy.CameraProxy.GetMainCamera();

        if (cam == null)
        {
            Debug.LogError("Can not mainCamera !!!!");
            // Returning here also skips loading the lightmaps.
            return;
        }

        //module
        string errorMsg;
        // A reported error is only logged after the shadow camera has been fetched, so Load does
        // not stop on it.
        LightMapLoader.Load(curData.light, out errorMsg);
        m_shadowcam = TalnoRa.Proxy.CameraProxy.GetShadowCamera();

        if (!string.IsNullOrEmpty(errorMsg))
        {
            Debug.LogError(errorMsg);
        }

    }

    /// <summary>
    /// Only the particle order matters: GetSceneParticles must fill m_sceneParticles before
    /// SetSceneParticleData toggles it. Far clip and the resolution shrink are not applied here.
    /// </summary>
    public static void InitSceneConfig()
    {
        SetFogData();
        SetCameraData();
        SetBloomData();
        GetSceneParticles();
        SetSceneParticleData();
        SetFightBgRenderTextureData();
        SetCameraCullData();
    }

    public static void ApplyLightMap()
    {
        GameObject obj = GameObject.FindWithTag("LightmapRootObj");

        if (obj == null)
        {
            Debug.LogError("Can not find GameObject with tag LightmapRootObj");
            return;
        }

        // Null when Load has not run or the config could not be read.
        if (curData == null)
        {
            Debug.LogError("curData is null");
            return;
        }

        LightMapLoader.ApplyInfos(curData.light, obj, false);
    }

    public static void Clear()
    {
        LightMapLoader.UnLoad();
    }

    #endregion

    #region for the ui

    public static void SetBloomKey(bool key)
    {
        m_bloomKey = key;
        SetBloomData();
    }

    /// <summary>
    /// Both values are stored, so a later InitSceneConfig applies them again.
    /// </summary>
    public static void SetCameraCull(float defaultDis, float characterDis)
    {
        m_defaultDis = defaultDis;
        m_characterDis = characterDis;
        SetCameraCullData();
    }

    /// <summary>
    /// The far clip value is stored, but InitSceneConfig does not apply it again.
    /// </summary>
    public static void SetCameraFarClip(float farClipDis)
    {
        m_farClipDis = farClipDis;
        SetCameraFarClipData();
    }

    /// <summary>
    /// Unlike the other toggles, this flag is not stored, so InitSceneConfig cannot apply it again.
    /// </summary>
    public static void EnvironmentParticleKey(bool key)
    {
        cam = TalnoRa.Proxy.CameraProxy.GetMainCamera();

        if (null == cam)
        {
            Debugger.Log("[ArtToolLogicApi|EnvironmentParticleKey] ERROR: Can not get mainCamera !!!!]");
            return;
        }

        EnvironmentParticle environment = cam.GetComponent<EnvironmentParticle>();

        if (environment == null)
        {
            Debugger.Log("[ArtToolLogicApi|EnvironmentParticleKey] ERROR: environmentParticle is null !!!!]");
            return;
        }

        environment.enabled = key;
    }

    public static void SceneParticleKey(bool key)
    {
        m_sceneParticleKey = key;
        SetSceneParticleData();
    }

    public static void FogKey(bool key)
    {
        m_fogKey = key;
        SetFogData();
    }

    /// <summary>
    /// Values at or below zero are raised to 0.0001 seconds, so a rate of 0 or -1 becomes 0.0001.
    /// </summary>
    public static void SetFixUpdateRate(float rate)
    {
        if (rate <= 0)
        {
            rate = 0.0001f;
        }

        Time.fixedDeltaTime = rate;
    }

    public static void SetFightBgRenderTexture(float fightBgRenderTextureSize)
    {
        m_fightBgRenderTextureSize = fightBgRenderTextureSize;
        SetFightBgRenderTextureData();
    }

    /// <summary>
    /// Raises the requested sample count to the next level in 0, 2, 4 or 8. For example, 1 gives 2,
    /// 3 gives 4, and 5 or 16 gives 8. Any value at or below 0 turns multisampling off.
    /// </summary>
    public static void SetAntiAliasing(int num)
    {
        if (num <= 0)
        {
            num = 0;
        }
        else if (num > 0 && num <= 2)
        {
            num = 2;
        }
        else if (num > 2 && num <= 4)
        {
            num = 4;
        }
        else if (num > 4)
        {
            num = 8;
        }

        QualitySettings.antiAliasing = num;
    }

    /// <summary>
    /// Returns when the key is unchanged, so repeated calls do not call Screen.SetResolution again.
    /// </summary>
    public static void SetShrinkResolutionKey(bool key)
    {
        if (key == m_shrinkResolutionKey)
        {
            return;
        }

        m_shrinkResolutionKey = key;
        SetShrinkResolutionData();
    }

    public static void SetShadowKey(bool key)
    {
        m_shadowcam = TalnoRa.Proxy.CameraProxy.GetShadowCamera();

        if (null == m_shadowcam)
        {
            Debugger.Log("[ArtToolLogicApi|SetShadowKey] ERROR: shadowCamera is null !!!!]");
            return;
        }

        m_shadowcam.GetComponent<ShadowCamera>().SetShadowKey(key);
    }

    #endregion

    #region private

    static void SetFogData()
    {
        RenderSettings.fog = m_fogKey;
    }

    /// <summary>
    /// Only refreshes the cached main camera and logs when there is none; no camera property is set
    /// here.
    /// </summary>
    static void SetCameraData()
    {
        cam = TalnoRa.Proxy.CameraProxy.GetMainCamera();

        if (null == cam)
        {
            Debugger.Log("[ArtToolLogicApi|SetCameraData] ERROR: Can not get mainCamera !!!!]");
            return;
        }
    }

    static void SetBloomData()
    {
        cam = TalnoRa.Proxy.CameraProxy.GetMainCamera();

        if (null == cam)
        {
            Debugger.Log("[ArtToolLogicApi|SetBloomData] ERROR: Can not get mainCamera !!!!]");
            return;
        }

        UnityStandardAssets.ImageEffects.BloomOptimized bloomScript = cam.GetComponent<UnityStandardAssets.ImageEffects.BloomOptimized>();

        if (bloomScript == null)
        {
            Debugger.Log("[ArtToolLogicApi|SetBloomData] ERROR: Can not get BloomOptimized Script !!!!]");
            return;
        }

        bloomScript.enabled = m_bloomKey;
    }

    /// <summary>
    /// Without includeInactive, children already switched off are not collected. If InitSceneConfig
    /// runs again after particles were turned off, the array shrinks to the ones still active. When
    /// no tagged object exists, the old array is kept.
    /// </summary>
    static void GetSceneParticles()
    {
        GameObject particles = GameObject.FindWithTag("SceneEffect");
        if (null == particles)
        {
            return;
        }
        m_sceneParticles = particles.GetComponentsInChildren<ParticleSystem>();
    }

    static void SetSceneParticleData()
    {
        if (m_sceneParticles == null)
        {
            return;
        }

        for (int i = 0; i < m_sceneParticles.Length; i++)
        {
            // Particle systems destroyed after collection compare equal to null through Unity's
            // equality operator, so they are skipped.
            if (null == m_sceneParticles[i])
            {
                continue;
            }

            m_sceneParticles[i].gameObject.SetActive(m_sceneParticleKey);
        }
    }

    static void SetFightBgRenderTextureData()
    {
        cam = TalnoRa.Proxy.CameraProxy.GetMainCamera();

        if (null == cam)
        {
            Debugger.Log("[ArtToolLogicApi|SetFightBgRenderTextureData] ERROR: Can not get mainCamera !!!!]");
            return;
        }

        CutImage cuttingScript = cam.GetComponent<CutImage>();
        if (cuttingScript == null)
        {
            Debugger.Log("[ArtToolLogicApi|SetFightBgRenderTextureData] ERROR: Can not get CutImage Script !!!!]");
            return;
        }

        cuttingScript.SetWidthAndHeight(m_fightBgRenderTextureSize);
    }

    static void SetCameraCullData()
    {
        cam = TalnoRa.Proxy.CameraProxy.GetMainCamera();

        if (null == cam)
        {
            Debugger.Log("[ArtToolLogicApi|SetCameraCullData] ERROR: Can not get mainCamera !!!!]");
            return;
        }

        // Unity reads one cull distance per layer from a 32-entry array, and an entry of 0 falls
        // back to the far clip plane. So only layers 0 and 8 get custom distances.
        float[] distances = new float[32];
        distances[0] = m_defaultDis;
        distances[8] = m_characterDis;
        cam.layerCullDistances = distances;
    }

    static void SetCameraFarClipData()
    {
        cam = TalnoRa.Proxy.CameraProxy.GetMainCamera();

        if (null == cam)
        {
            Debugger.Log("[ArtToolLogicApi|SetCameraFarClipData] ERROR: Can not get mainCamera !!!!]");
            return;
        }

        cam.farClipPlane = m_farClipDis;
    }

    /// <summary>
    /// Both dimensions are checked at 80 percent. If either would fall below 600 pixels, nothing
    /// changes in either direction. For example, 1920x1080 shrinks to 1536x864, but a screen 720
    /// pixels high (576) is left as it is.
    /// </summary>
    static void SetShrinkResolutionData()
    {
        if (m_SysResolutionHeight * 0.8f < 600 || m_SysResolutionWidth * 0.8f < 600)
        {
            return;
        }

        if (m_shrinkResolutionKey)
        {
            // Always requests fullscreen, and the cast truncates, so a width of 1366 becomes
            // 1092.8 and then 1092.
            Screen.SetResolution((int)(m_SysResolutionWidth * 0.8f), (int)(m_SysResolutionHeight * 0.8f), true);
        }
        else
        {
            Screen.SetResolution(m_SysResolutionWidth, m_SysResolutionHeight, true);
        }
    }

    #endregion
}
