/*
 * Renders one character's shadow into a small texture every frame and projects it under the
 * character. Start finds a named child as the anchor. The first Update after that builds, in
 * order, the render texture, the material, an orthographic shadow camera and a Projector on the
 * anchor, then links them. Each later frame moves the camera with this object, updates the shadow
 * matrix and renders the shadow. OnDestroy frees the texture, camera object and material.
 */
using UnityEngine;

public class HostPlayerShadow : MonoBehaviour {
    public enum AnchorSwitch
    {
        blackshadow,
        bottom,
        body,
    }
    public AnchorSwitch m_anchorSwitch = AnchorSwitch.blackshadow;
    /// <summary>
    /// Offset of the shadow camera from this object; the default puts it 3 up and 3 behind, looking
    /// at the object.
    /// </summary>
    public Vector3 m_shadowCameraPos = new Vector3(0, 3, -3);
    private Transform m_shadowAnchor = null;
    private Projector m_projector = null;
    private Material m_projectorMat = null;
    private GameObject m_shadowCameraObj = null;
    private Camera m_shadowCamera = null;
    private RenderTexture m_shadowRenderTex = null;
    private Matrix4x4 m_matVPMatrix = new Matrix4x4();

    private bool m_findSuccess = false;
    private bool m_initkey = false;

    void Start()
    {
        FindAnchor();
    }
    //每帧的渲染
    void Update()
    {
        if (!m_findSuccess)
        {
            return;
        }

        // The flag is set even if a step of InitAllData failed, so setup is tried once; after a
        // failure m_projector stays null and the per-frame update below stops.
        if (!m_initkey)
        {
            InitAllData();
            m_initkey = true;
        }
        if (null == m_projector)
        {
            return;
        }

        UpdateShadowCamPos();
        UpdateMatProperty();
    }
    //寻找锚点
    public void FindAnchor()
    {
        switch(m_anchorSwitch)
        {
            case AnchorSwitch.blackshadow:
            m_shadowAnchor = GetChildByName("blackshadow");
            break;
            case AnchorSwitch.bottom:
            m_shadowAnchor = GetChildByName("bottom");
            break;
            case AnchorSwitch.body:
            m_shadowAnchor = GetChildByName("Body");
            break;
        }

        if (null == m_shadowAnchor)
        {
            Debug.LogError("Class:"+this.GetType() + " 未获得锚点");
            return;
        }

        // Update does nothing until an anchor has been found.
        m_findSuccess = true;
    }
    //初始化数据
    void InitAllData()
    {
        if (!InitRenderTexture())
        {
            return;
        }
        if (!InitMaterial())
        {
            return;
        }
        if(!InitShadowCamera())
        {
            return;

        }
        if(!InitProjectorData())
        {
            return;
        }
        // InitRelation uses the texture, camera, material and projector together, so it runs only
        // when every earlier step succeeded.
        InitRelation();
    }
    bool InitRenderTexture()
    {
        // A temporary 256x256 texture with no depth buffer; OnDestroy releases it with
        // ReleaseTemporary.
        m_shadowRenderTex = RenderTexture.GetTemporary(256, 256, 0, RenderTextureFormat.ARGB32);
        m_shadowRenderTex.name = "m_shadowRenderTex" + GetInstanceID();
        m_shadowRenderTex.isPowerOfTwo = true;
        m_shadowRenderTex.hideFlags = HideFlags.DontSave;
        return true;
    }
    bool InitShadowCamera()
    {
        m_shadowCameraObj = new GameObject();
        m_shadowCamera = m_shadowCameraObj.AddComponent<Camera>();
        m_shadowCameraObj.name = "shadowCamera";
        m_shadowCamera.backgroundColor = new Color(0,0,0,0);
        // Only objects on layer 15 are drawn into the shadow texture.
        m_shadowCamera.cullingMask = 1<<15;
        m_shadowCamera.orthographic = true;
        // Orthographic size 4 covers 8 units vertically, and the far plane at 5 limits depth.
        m_shadowCamera.orthographicSize = 4;
        m_shadowCamera.farClipPlane = 5f;
        m_shadowCamera.nearClipPlane = 0f;
        return true;
    }
    bool InitMaterial()
    {
        if(null==m_projectorMat)
        {
            Shader shader = Shader.Find("Shader/Specile/ShadowMap");
            if(null==shader)
            {
                Debug.LogError("Class:" + this.GetType() + " 未发现Shader");
                return false;
            }
            m_projectorMat = new Material(shader);
        }
        return true;
    }
    bool InitProjectorData()
    {
        if(null==m_shadowAnchor)
        {
            return false;
        }

        switch(m_anchorSwitch)
        {
            case AnchorSwitch.blackshadow:
              // With the blackshadow anchor, its own mesh is hidden so the projected shadow
              // replaces it; other anchors keep their renderers.
              MeshRenderer mr = m_shadowAnchor.GetComponent<MeshRenderer>();
              if( mr!= null)
              {
                  mr.enabled = false;
              }
              break;
            case AnchorSwitch.bottom:
              break;
        }

        m_projector = m_shadowAnchor.gameObject.AddComponent<Projector>();
        m_projector.orthographic = true;

        return true;
    }
    void InitRelation()
    {
        m_shadowCamera.targetTexture = m_shadowRenderTex;
        // The view-projection matrix set here is rebuilt every frame in UpdateMatProperty, since
        // the camera moves.
        m_matVPMatrix = GL.GetGPUProjectionMatrix(m_shadowCamera.projectionMatrix, true);
        m_matVPMatrix *= m_shadowCamera.worldToCameraMatrix;
        m_projectorMat.SetMatrix("ShadowMatrix", m_matVPMatrix);
        m_projectorMat.SetTexture("_ShadowTex", m_shadowRenderTex);
        m_projector.material = m_projectorMat;
    }
    //跟随玩家更新阴影摄像机的位置
    void UpdateShadowCamPos()
    {
        m_shadowCameraObj.transform.position = this.transform.position + m_shadowCameraPos;
        m_shadowCameraObj.transform.LookAt(this.transform.position);
    }
    //根据投影矩阵做运算
    void UpdateMatProperty()
    {
        //GLproj投影矩阵 * 投影到纹理空间(-1，1); 
        m_matVPMatrix =  GL.GetGPUProjectionMatrix(m_shadowCamera.projectionMatrix, true) * m_shadowCamera.worldToCameraMatrix;
        m_projectorMat.SetMatrix("ShadowMatrix", m_matVPMatrix);
        //每帧渲染一次阴影
        m_shadowCamera.Render();
        m_projectorMat.SetTexture("_ShadowTex", m_shadowRenderTex);
    }
    void OnDestroy()
    {
        if (null != m_shadowRenderTex)
        {
            RenderTexture.ReleaseTemporary(m_shadowRenderTex);
            m_shadowRenderTex = null;
        }
        if (null != m_shadowCameraObj)
        {
            Destroy(m_shadowCameraObj);
        }
        if (null != m_projectorMat)
        {
            Destroy(m_projectorMat);
        }
    }
    //查找子物体
    Transform GetChildByName(string name)
    {
        // The search includes this object itself and returns the first transform with a matching
        // name.
        Transform[] tfs = this.transform.GetComponentsInChildren<Transform>();
        for (int i = 0; i < tfs.Length;i++ )
        {
            if(tfs[i].name==name)
            {
               return tfs[i];
            }
        }
        return null;
    }
}
