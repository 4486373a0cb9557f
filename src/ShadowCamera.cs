/*
 * Moves one shadow camera and its shadow receiver with the host player and switches between a
 * dynamic shadow and the player's static black shadow. All state is static, so every instance
 * shares one host player, camera, both shadows and the size settings. SetHostPlayer or
 * SetShadowKey binds the player's Body black shadow and the ShadowReceiver child, then
 * SetShadowState turns one shadow on and the other off. Update follows the player once all four
 * references exist and applies any size change queued by SetShadowCameraSize.
 */
using UnityEngine;

public class ShadowCamera : MonoBehaviour {
    public static Transform m_hostPlayer = null;
    public static Vector3 m_shadowCamPos = new Vector3(0, 5, 0);
    /// <summary>
    /// Last ride key passed to SetRideState.
    /// </summary>
    public static int m_onride = 0;

    private static Camera m_camera = null;
    private static Transform m_cameraTrans = null;
    private static bool m_shadowKey = false;
    private static Transform m_stationaryShadow = null;
    private static Transform m_dynamicShadow = null;
    private static float m_DefaultCameraSize = 3.0f;
    private static Vector3 m_DefaultShadowSize = new Vector3(6.0f, 6.0f, 6.0f);
    private static float m_CurrentCameraSize = 3.0f;
    private static Vector3 m_CurrentShadowSize = new Vector3(6.0f, 6.0f, 6.0f);
    /// <summary>
    /// Set when a size change waits to be applied in Update.
    /// </summary>
    private static bool m_ValidateSize = false;
    // Use this for initialization
    void Awake () {
        // Only the first instance to wake stores its camera and transform, since the fields are
        // static.
        if(!m_camera)
        {
            m_camera = GetComponent<Camera>();
            m_cameraTrans = m_camera.transform;
        }
        if (!m_dynamicShadow)
            m_dynamicShadow = GetChildByName(this.transform, "ShadowReceiver");
        if (m_camera)
        {
            // Current camera size and receiver scale become the defaults that a zero argument to
            // SetShadowCameraSize restores.
            m_DefaultCameraSize = m_camera.orthographicSize;
            m_CurrentCameraSize = m_DefaultCameraSize;
        }
        if (m_dynamicShadow)
        {
            m_DefaultShadowSize = m_dynamicShadow.localScale;
            m_CurrentShadowSize = m_DefaultShadowSize;
        }
    }
   // Update is called once per frame
    void Update () {

        if(null==m_hostPlayer ||
          null==m_camera||
          m_dynamicShadow==null||
          m_stationaryShadow==null)
        {
            return;
        }

        UpdateShadowCamPos();
        UpdateShadowRecPos();

        // Queued sizes are applied only here, so they wait until all four references exist.
        if(m_ValidateSize && m_dynamicShadow)
        {
            m_camera.orthographicSize = m_CurrentCameraSize;
            m_dynamicShadow.localScale = m_CurrentShadowSize;
            m_ValidateSize = false;
        }
    }

    public void SetLightDir(Vector3 m)
    {
    }
    //绑定主玩家及动态、静态两个影子
    public void SetHostPlayer(Transform hostplayer)
    {
        if (null == hostplayer)
        {
            Debug.LogError("SetHostPlayer()" + ", hostplayer is Null");
            return;
        }

        // Only the first non-null host is bound; ReGetStaticShadow clears it so another player can
        // be bound.
        if (null != m_hostPlayer) return;

        m_hostPlayer = hostplayer;

        //if m_shadow 与 m_camera 与 m_dynamicshadow是否存在，不存在则绑定.
        m_camera = transform.GetComponent<Camera>();
        if (null == m_camera)
        {
            Debug.LogError("No Shadow Camera");
            return;
        }
        if (null == m_stationaryShadow)
        {
            Transform trans = GetChildByName(m_hostPlayer, "Body");
            if (null == trans)
            {
                Debug.LogError("Body is Null");
                return;
            }
            // The static shadow is the BlackShadow of the host's Body component.
            m_stationaryShadow = trans.GetComponent<Body>().BlackShadow;
            if (null == m_stationaryShadow)
            {
                Debug.LogError("No Stationary Shadow");
                return;
            }
        }
        if (null == m_dynamicShadow)
        {
            m_dynamicShadow = GetChildByName(this.transform, "ShadowReceiver");
            if (null == m_dynamicShadow)
            {
                Debug.LogError("No DynamicShadow Shadow");
                return;
            }
        }

        // The shadow key is not changed here; the state last given to SetShadowKey, false at
        // first, is applied.
        SetShadowState();
    }
    public void SetShadowKey(bool key)
    {
        // The key is kept even when no host is bound yet, so a later SetHostPlayer applies it.
        m_shadowKey = key;

        if (null == m_hostPlayer)
        {
            return;
        }
        if (null == m_camera)
        {
            m_camera = transform.GetComponent<Camera>();
        }
        if (null == m_camera)
        {
            Debug.LogError("No Shadow Camera");
            return;
        }
        if (null == m_stationaryShadow)
        {
            Transform trans = GetChildByName(m_hostPlayer, "Body");
            if (null == trans)
            {
                Debug.LogError("Body is Null");
                return;
            }
            m_stationaryShadow = trans.GetComponent<Body>().BlackShadow;
            if (null == m_stationaryShadow)
            {
                Debug.LogError("No Stationary Shadow");
                return;
            }
        }
        if (null == m_dynamicShadow)
        {
            m_dynamicShadow = GetChildByName(this.transform, "ShadowReceiver");
            if (null == m_dynamicShadow)
            {
                Debug.LogError("No DynamicShadow Shadow");
                return;
            }
        }
        SetShadowState();
    }
    //切换动态与静态阴影
    void SetShadowState()
    {
        MeshRenderer dynamicRenderer = null;
        MeshRenderer stationaryRenderer = null;
        // GetComponent returns null for a missing MeshRenderer, and the enabled assignment then
        // throws; the catch logs which renderer was missing.
        try
        {
            if (m_shadowKey)
            {
                m_camera.enabled = true;

                dynamicRenderer = m_dynamicShadow.GetComponent<MeshRenderer>();
                dynamicRenderer.enabled = true;

                stationaryRenderer = m_stationaryShadow.GetComponent<MeshRenderer>();
                stationaryRenderer.enabled = false;
            }
            else
            {
                m_camera.enabled = false;
                
                dynamicRenderer = m_dynamicShadow.GetComponent<MeshRenderer>();
                dynamicRenderer.enabled = false;

                stationaryRenderer = m_stationaryShadow.GetComponent<MeshRenderer>();
                stationaryRenderer.enabled = true;
            }
        }catch
        {
            if (null == dynamicRenderer)
            {
                Debug.LogError("m_dynamicShadow.GetComponent<MeshRenderer>() is null");
            }
            if(null==stationaryRenderer)
            {
                Debug.LogError("m_stationaryShadow.GetComponent<MeshRenderer>() is null");
            }
        }

    }
    //update per frame if need
    void UpdateShadowCamPos()
    {
        if(m_cameraTrans == null)
        {
            return;
        }
        // m_cameraTrans is set only in Awake, so without it the camera is not moved.
        m_cameraTrans.position = m_hostPlayer.position + m_shadowCamPos;
        m_cameraTrans.LookAt(m_hostPlayer.position);
    }
    void UpdateShadowRecPos()
    {
        // The receiver sits at the static shadow's position and faces straight down.
        m_dynamicShadow.position = m_stationaryShadow.position;
        m_dynamicShadow.forward = Vector3.down;
    }

    //配置骑乘时的状态，3套offset
    public static void SetRideState(int key)
    {
        m_onride = key;
        // Key 0 puts the camera 5 up and 5 behind the player; keys 1 and 2 put it straight above;
        // other keys keep the current offset.
        switch (key)
        {
            case 0:
                m_shadowCamPos = new Vector3(0, 5, -5);
                break;
            case 1:
                m_shadowCamPos = new Vector3(0, 5, 0);
                break;
            case 2:
                m_shadowCamPos = new Vector3(0, 5, 0);
                break;
        }
    }

    public static void ReGetStaticShadow()
    {
        m_hostPlayer = null;
        // Clearing the host as well lets SetHostPlayer run again and rebind the static shadow.
        m_stationaryShadow = null;
    }

    Transform GetChildByName(Transform fartherTransparent, string childName)
    {
        Transform[] tfs = fartherTransparent.GetComponentsInChildren<Transform>();
        for (int i = 0; i < tfs.Length; i++)
        {
            if (tfs[i].name == childName)
            {
                return tfs[i];
            }
        }
        return null;
    }
    public static void SetShadowCameraSize(float orthographicSize, float scale)
    {
        // Zero means the default. Example: with defaults 3 and (6,6,6), SetShadowCameraSize(5, 0)
        // keeps scale (6,6,6); 5 differs from 3, so a change is queued and the next Update sets
        // the camera size to 5.
        if (orthographicSize == 0)
            orthographicSize = m_DefaultCameraSize;
        Vector3 shadowSize;
        if (scale == 0)
            shadowSize = m_DefaultShadowSize;
        else
            shadowSize = new Vector3(scale, scale, scale);

        // Only an actual change queues work; repeat calls with the current sizes do nothing.
        if (orthographicSize != m_CurrentCameraSize || shadowSize != m_CurrentShadowSize)
        {
            m_ValidateSize = true;
            m_CurrentCameraSize = orthographicSize;
            m_CurrentShadowSize = shadowSize;
        }
    }

    public static void EnableShadowReciever(bool enableIt)
    {
        if(m_dynamicShadow)
        {
            m_dynamicShadow.gameObject.SetActive(enableIt);
        }
    }

    public static void ResetShadowCameraSize()
    {
        SetShadowCameraSize(0, 0);
    }
}
