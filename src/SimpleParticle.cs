/*
 * Draws a single textured quad on a hidden child object and animates its vertex colour, spin,
 * sprite-sheet frame and facing. Awake builds the child mesh. Start creates the
 * SimpleParticleManager once, guarded by a static flag, bumps its use count and precomputes the
 * sprite-sheet offsets. Update then runs each animation whose switch is on, and BillBoard reads
 * the camera that the manager keeps in a static field. Disabling hides the child and resets the
 * clocks, so a re-enable starts from the beginning.
 */
using UnityEngine;
using System.Collections.Generic;

//粒子特效 单粒子材质播放器
//可按材质所需贴照决定，缩放公告板大小。
public class SimpleParticle : MonoBehaviour
{
    /// <summary>
    /// The rotation animation turns this child, while billboarding turns this object, so both
    /// rotations combine.
    /// </summary>
    private GameObject m_childGameObject;
    private Mesh m_childGameObjectMesh;
    private Quaternion m_childStartRotation;
    /// <summary>
    /// This is given to the child as sharedMaterial. Frame animation changes this material's
    /// texture scale and offset, so every renderer using the same material sees the change.
    /// </summary>
    public Material m_material;

    #region  Public Field
    
    public float m_quadSize = 1;
    public Color m_startColor = Color.white;
    public Gradient m_fadeColor = new Gradient();
    /// <summary>
    /// Multiplies the gradient clock, so 0.5 gives a two-second colour loop.
    /// </summary>
    public float m_colorAnimSpeed = 1;
    /// <summary>
    /// Degrees added to the child's local Z rotation each frame, not per second.
    /// </summary>
    public float m_RotationSpeed = 1;
    /// <summary>
    /// Sprite-sheet columns (x) and rows (y). With 4 x 2, the texture scale becomes (0.25, 0.5).
    /// </summary>
    public Vector2 m_sample = Vector2.one;
    /// <summary>
    /// Frames advanced per second. With 8 frames and a speed of 8, the sheet loops once a second.
    /// </summary>
    public float m_frameAnimSpeed = 1;
    public BillBoardType m_billBoardType = BillBoardType.mesh;

    #endregion

#region Private Field

    /// <summary>
    /// Static, so it is shared by every instance and set by whichever instance creates the manager
    /// first.
    /// </summary>
    private static bool hasManager = false;
    private float m_timeCounter = 0;
    public bool m_colorAnimKey = false;
    private float m_colorAnimTimeCount = 0;
    /// <summary>
    /// One colour per quad vertex, allocated in Start and reused every frame.
    /// </summary>
    private Color[] m_curColor = null;
    public bool m_RotationOverLife = false;
    public bool m_frameAnimKey = false;
    private Vector2[] m_offsets;
    private float m_frameAnimTimeCount = 0;
    public bool m_billboardKey = false;

    #endregion

    public enum BillBoardType
    {
        billboard,
        horizontalBillboard,
        mesh,
    }

    void Awake()
    {
        CreatChild(m_quadSize, m_startColor);
    }

    void Start()
    {
        //新建场景管理器
        if (!hasManager)
        {
            GameObject simpleParticleManagerObject = new GameObject("SimpleParticleManager");
            simpleParticleManagerObject.AddComponent<SimpleParticleManager>();
            DontDestroyOnLoad(simpleParticleManagerObject);

            hasManager = true;
        }

        // The manager refreshes its camera only while this count is above zero.
        SimpleParticleManager.useCount++;

        m_curColor = new Color[4];
        // InitFrame runs only here, so turning m_frameAnimKey on after Start leaves m_offsets null
        // and PlayFramAnim does nothing.
        InitFrame();
    }


    void OnEnable()
    {
        if (null == m_childGameObject)
        {
            return;
        }

        m_childGameObject.SetActive(true);
    }

    void OnDisable()
    {
        if (null == m_childGameObject)
        {
            return;
        }

        m_childGameObject.SetActive(false);
        ResetData();
    }
    
    void OnDestroy()
    { 
        SimpleParticleManager.useCount--;
    }

    void ResetData()
    {
        m_timeCounter = 0;
        m_colorAnimTimeCount = 0;
        m_frameAnimTimeCount = 0;
        // Restores the rotation captured in CreatChild, which undoes PlayRotaAnim.
        m_childGameObject.transform.localRotation =  m_childStartRotation;
    }

    void Update()
    {
        m_timeCounter += Time.deltaTime;
        if (m_timeCounter >= 1.0f)
        {
            m_timeCounter = 0;
        }

        if (m_colorAnimKey)
        {
            PlayColorAnim();
        }

        if (m_RotationOverLife)
        {
            PlayRotaAnim();
        }

        if (m_frameAnimKey)
        {
            PlayFramAnim();
        }
        
        if (m_billboardKey)
        {
            BillBoard();
        }
        
    }
  
    private void PlayColorAnim()
    {
        if (null == m_material)
        {
            Debug.LogError("Class SimpleEffect attached object have no material");
            return;
        }

        // At a speed of 1 and 60 fps, each frame adds about 0.0167. When the clock reaches 1 it
        // restarts at 0, so the gradient is read over [0,1).
        m_colorAnimTimeCount += Time.deltaTime * m_colorAnimSpeed;
        if (m_colorAnimTimeCount >= 1)
        {
            m_colorAnimTimeCount = 0;
        }

        SetMeshVertexColor(m_fadeColor.Evaluate(m_colorAnimTimeCount));
    }

    void SetMeshVertexColor(Color vertexColor)
    {
        m_curColor[0] = vertexColor;
        m_curColor[1] = vertexColor;
        m_curColor[2] = vertexColor;
        m_curColor[3] = vertexColor;
        // Only this instance's own mesh, built in CreatChild, is affected.
        m_childGameObjectMesh.colors = m_curColor;
    }

    void PlayRotaAnim()
    {
        if (null == m_childGameObject)
        {
            return;
        }

        m_childGameObject.transform.Rotate(0, 0, m_RotationSpeed,Space.Self);
    }

    void InitFrame()
    {
        if (null == m_material)
        {
            return;
        }
        
        if (!m_frameAnimKey)
        {
            return;
        }

        // Scales the texture down to one sheet cell, so each offset then selects one frame.
        m_material.SetTextureScale("_MainTex",
            new Vector2(1.0f / m_sample.x, 1.0f / m_sample.y));

        List<Vector2> tempUvs = new List<Vector2>();
        int xFrames = (int) m_sample.x;
        int yFrames = (int) m_sample.y;

        // Rows run from the top (j = rows - 1) down to 0, columns left to right; 4 x 2 gives 8
        // offsets with x of 0, 0.25, 0.5, 0.75. Fractional sample counts are truncated.
        for (int j = yFrames - 1; j >= 0; j--)
        {
            for (int i = 0; i < xFrames; i++)
            {
                tempUvs.Add(new Vector2(1.0f / m_sample.x * i, 1.0f / m_sample.y * j));
            }
        }
        m_offsets = tempUvs.ToArray();
    }

    void PlayFramAnim()
    {
        if (null == m_material)
        {
            return;
        }

        if (m_offsets == null || m_offsets.Length == 0)
        {
            return;
        }

        m_frameAnimTimeCount += Time.deltaTime * m_frameAnimSpeed;

        // The integer part of the clock is the frame. With 8 offsets, a clock of 2.7 shows offset
        // 2. Once the index would reach 8, both the clock and the index return to 0 and the
        // fraction is dropped.
        int index = (int)m_frameAnimTimeCount;
        if (index > m_offsets.Length - 1)
        {
            m_frameAnimTimeCount = 0;
            index = 0;
        }

        m_material.SetTextureOffset("_MainTex", m_offsets[index]);
    }

    private void BillBoard()
    {
        if (null == SimpleParticleManager.m_curRenderCamera)
        {
            return;
        }
        Camera currentCamera = SimpleParticleManager.m_curRenderCamera;

        switch (m_billBoardType)
        {
            case BillBoardType.billboard:
                // Aligns this object's forward with the camera's forward and uses the camera's up.
                // The quad therefore stays parallel to the view plane instead of aiming at the
                // camera position.
                transform.LookAt(transform.position + currentCamera.transform.rotation * Vector3.forward,
                    currentCamera.transform.rotation * Vector3.up);
                break;

            case BillBoardType.horizontalBillboard:
                // Points forward at world up. The mesh type falls to default and leaves the
                // rotation alone.
                transform.LookAt(transform.position + Vector3.up, Vector3.up);
                break;

            default:
                break;
        }

    }

    private void CreatChild(float quadSize, Color startColor)
    {
        //创建子集带贴图显示

        m_childGameObject = new GameObject();
        // The child takes the parent's world position and rotation before it is parented, so it
        // ends up with zero local offset.
        m_childGameObject.transform.position = transform.position;
        m_childGameObject.transform.eulerAngles = transform.eulerAngles;
        m_childGameObject.transform.parent = transform;

        Mesh tempMesh = BuildQuad(quadSize, quadSize, startColor);
        m_childGameObject.AddComponent<MeshFilter>().mesh = tempMesh;
        m_childGameObjectMesh = tempMesh;

        MeshRenderer meshRendere = m_childGameObject.AddComponent<MeshRenderer>();
        meshRendere.sharedMaterial = m_material;
        // Captured for ResetData to restore.
        m_childStartRotation = m_childGameObject.transform.localRotation;

        // HideAndDontSave keeps the child out of the hierarchy and out of saved scenes.
        // NotEditable blocks inspector edits.
        m_childGameObject.hideFlags = HideFlags.NotEditable | HideFlags.HideAndDontSave;
    }

    /// <summary>
    /// 创建公告板
    /// </summary>
    static Mesh BuildQuad(float width, float height, Color vertexColor)
    {
        Mesh m = new Mesh();
        Vector3[] vtx = new Vector3[4];

        // The quad lies in the local XY plane, centred on the origin, so a size of 1 puts the
        // corners at ±0.5. Triangles 0-1-2 and 3-2-1 share the 1-2 diagonal, the normals face +Z,
        // and the UVs span 0 to 1 across the quad.
        float d = height * 0.5f;
        float d2 = width * 0.5f;

        vtx[0] = new Vector3(-d2, -d);
        vtx[1] = new Vector3(-d2, d);
        vtx[2] = new Vector3(d2, -d);
        vtx[3] = new Vector3(d2, d);

        Vector2[] uvs = new Vector2[vtx.Length];
        uvs[0] = new Vector2(0, 0);
        uvs[1] = new Vector2(0, 1);
        uvs[2] = new Vector2(1, 0);
        uvs[3] = new Vector2(1, 1);

        int[] indices = new int[] { 0, 1, 2, 3, 2, 1 };

        Vector3[] normals = new Vector3[vtx.Length];
        for (int i = 0; i < normals.Length; i++)
        {
            normals[i] = Vector3.forward;
        }

        Color[] vertexColors = new Color[4];
        vertexColors[0] = vertexColor;
        vertexColors[1] = vertexColor;
        vertexColors[2] = vertexColor;
        vertexColors[3] = vertexColor;

        m.vertices = vtx;
        m.uv = uvs;
        m.triangles = indices;
        m.normals = normals;
        m.colors = vertexColors;
        return m;
    }
}
