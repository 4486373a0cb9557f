//挂在相机身上，改变方式，实现水波效果
using System.Collections.Generic;

using UnityEngine;
using TalnoRa.Proxy;

public class WaveEffect : MonoBehaviour
{

    public Shader shader;
    /// <summary>
    /// CreatTexture samples this curve into a 128-pixel strip that the shader reads as _GradTex.
    /// </summary>
    public AnimationCurve waveform = new AnimationCurve(
    new Keyframe(0, 0.5f, 0, 0), 
    new Keyframe(0.05f, 1, 0, 0), 
    new Keyframe(0.15f, 0.1f, 0, 0),
    new Keyframe(0.25f, 0.8f, 0, 0),
    new Keyframe(0.35f, 0.3f, 0, 0),
    new Keyframe(0.45f, 0.6f, 0, 0),
    new Keyframe(0.55f, 0.4f, 0, 0),
    new Keyframe(0.65f, 0.55f, 0, 0),
    new Keyframe(0.75f, 0.46f, 0, 0),
    new Keyframe(0.85f, 0.52f, 0, 0),
    new Keyframe(0.99f, 0.5f, 0, 0));

    [Range(0.01f, 1.0f)]
    public float refractionStrength = 0.5f;
    public Color reflectionColor = Color.gray;
    [Range(0.01f, 1.0f)]
    public float reflectionStrength = 0.7f;
    [Range(1f, 3.0f)]
    public float waveSpeed = 1.25f;

    /// <summary>
    /// Camera on this object. OnEnable does nothing without it.
    /// </summary>
    private Camera m_cameraCom = null;

    private RenderTexture m_rt;
    private Texture2D m_t2d;
    private Material m_mat;
    private GameObject m_quadObject;
    private GameObject m_effectCameraObj;

    /// <summary>
    /// Cameras whose targetTexture was redirected to m_rt. RemoveCameraTargetRT sets each one back
    /// to null.
    /// </summary>
    private List<Camera> m_activeCamerasList = new List<Camera>();
    
    //动画
    public bool animKey = false;
    /// <summary>
    /// Seconds since enable, sent to the shader as _Drop.z. Once it passes 1, the component
    /// disables itself.
    /// </summary>
    private float time = 0;
    
    void Awake()
    {
      m_cameraCom = transform.GetComponent<Camera>();
    }

    void OnEnable() {

      if (null == m_cameraCom)
      {
        return;
      }

      if (null == shader)
      {
        return;
      }
      
      // The order matters: m_rt must exist before the camera targets it and before the material
      // uses it, and m_mat must exist before the quad renderer takes it.
      CreatTexture();
      SetCameraTargetRT();
      CreatMaterial();
      CreatQuadObject(transform);
      CreatEffectCamera(transform);

      animKey = true;
    }

    void Update()
    {

      if (!animKey)
      {
        return;
      }

      time += Time.deltaTime;

      if (time > 1.0f)
      {
        // Parameters are still pushed on this last frame, and OnDisable then removes the quad and
        // the effect camera.
        this.enabled = false;
      }

      UpdateShaderParameters();
    }

    private void CreatTexture()
    {
      //draw render texture
      if (null == m_rt)
        m_rt = new RenderTexture(Screen.currentResolution.width/2, Screen.currentResolution.height/2, 16, RenderTextureFormat.ARGB32);

      if (null == m_t2d)
      {
        // Only row 0 is written. Pixel i stores the curve at t = i/128, so the last sample is at t
        // = 127/128.
        m_t2d = new Texture2D(128, 4, TextureFormat.Alpha8, false);
        m_t2d.wrapMode = TextureWrapMode.Clamp;
        m_t2d.filterMode = FilterMode.Bilinear;
        for (int i = 0; i < m_t2d.width; ++i)
        {
          float t = 1f / m_t2d.width*i;
          float v = waveform.Evaluate(t);
          m_t2d.SetPixel(i, 0, new Color(v, v, v, v));
        }

        m_t2d.Apply();
      }
    }

    private void CreatMaterial()
    {
      // The material and textures are made once and kept across disable and enable, then freed in
      // OnDestroy. Only mainTexture is reassigned on each enable.
      if (null == m_mat)
      {
        m_mat = new Material(shader);
        m_mat.hideFlags = HideFlags.DontSave;
        m_mat.SetTexture("_GradTex", m_t2d);
        m_mat.renderQueue = 100;
        UpdateShaderParameters();
      }
      m_mat.mainTexture = m_rt;
    }

    private void CreatQuadObject(Transform trans)
    {
      // The corners are world-space points one unit in front of the camera. With the object at the
      // world origin and identity rotation, the mesh lines up with the view before parenting keeps
      // that world pose.
      Mesh quad = CreatQuadMesh();

      m_quadObject = new GameObject();
      m_quadObject.transform.position = Vector3.zero;
      m_quadObject.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);

      m_quadObject.transform.parent = trans;
      // Layer 31 is the only layer the effect camera renders.
      m_quadObject.layer = 31;
      m_quadObject.hideFlags = HideFlags.HideInHierarchy | HideFlags.HideInInspector | HideFlags.DontSaveInEditor;

      m_quadObject.AddComponent<MeshFilter>().mesh = quad;
      MeshRenderer meshRender = m_quadObject.AddComponent<MeshRenderer>();
      meshRender.material = m_mat;
      meshRender.sortingOrder = 10;
    }

    private void CreatEffectCamera(Transform trans)
    {
      m_effectCameraObj = new GameObject();
      m_effectCameraObj.transform.position = trans.position;
      m_effectCameraObj.transform.rotation = trans.rotation;
      m_effectCameraObj.transform.parent = trans;
      m_effectCameraObj.hideFlags = HideFlags.HideInHierarchy | HideFlags.HideInInspector | HideFlags.DontSaveInEditor;
      Camera cameraComponent = m_effectCameraObj.AddComponent<Camera>();
      cameraComponent.nearClipPlane = m_cameraCom.nearClipPlane;
      cameraComponent.farClipPlane = m_cameraCom.farClipPlane;
      cameraComponent.fieldOfView = m_cameraCom.fieldOfView;
      //it only render WaveQuad layer
      cameraComponent.cullingMask = int.MinValue;
      // Depth 1.8 makes this camera render after cameras with a lower depth.
      cameraComponent.depth = 1.8f;
    }

    private void UpdateShaderParameters()
    {
      //_Drop.xy:发散中心点位置, _Drop.z:累计时间  
      m_mat.SetVector("_Drop", MakeShaderParameter(m_cameraCom.aspect));
      m_mat.SetColor("_Reflection", reflectionColor);

      // z is the inverse of waveSpeed, so a waveSpeed of 1.25 gives 0.8.
      m_mat.SetVector("_Params1", new Vector4(m_cameraCom.aspect, 1.0f, 1.0f / waveSpeed, 0));
      m_mat.SetVector("_Params2", new Vector4(1.0f, 1.0f / m_cameraCom.aspect, refractionStrength, reflectionStrength));
    }

    /// <summary>
    /// With an aspect of 16/9, this returns (0.889, 0.5, time, 0), which is the screen centre in
    /// aspect-scaled units.
    /// </summary>
    private Vector4 MakeShaderParameter(float aspect)
    {
      // correct the parameter according to the aspect  
      return new Vector4(0.5f * aspect, 0.5f, time, 0);
    }

    private Mesh CreatQuadMesh()
    {
      Mesh mesh = new Mesh();
      Vector3[] vertices = new Vector3[4];
      Vector3[] normals = new Vector3[4];
      Vector2[] uvs = new Vector2[4];
      int[] indices = new int[6];

      // The corners come back as top-left, top-right, bottom-left, bottom-right. The swap of
      // corners 2 and 3 orders the vertices around the rim, matching UVs (0,1), (1,1), (1,0),
      // (0,0), so triangles 0-1-2 and 0-2-3 cover the quad.
      Vector3[] corners = GetCorners(1);
      vertices[0] = corners[0];
      vertices[1] = corners[1];
      vertices[2] = corners[3];
      vertices[3] = corners[2];
      for (int i = 0; i < 4; i++)
      {
        normals[i] = Vector3.forward;
      }

      uvs[0] = Vector2.up;
      uvs[1] = Vector2.up + Vector2.right;
      uvs[2] = Vector2.right;
      uvs[3] = Vector2.zero;

      indices[0] = 0;
      indices[1] = 1;
      indices[2] = 2;
      indices[3] = 0;
      indices[4] = 2;
      indices[5] = 3;

      mesh.vertices = vertices;
      mesh.normals = normals;
      mesh.uv = uvs;
      mesh.triangles = indices;
      return mesh;
    }

    private Vector3[] GetCorners(float distance)
    {
      var corners = new Vector3[4];
      var halfFOV = (m_cameraCom.fieldOfView * 0.5f) * Mathf.Deg2Rad;
      var aspect = m_cameraCom.aspect;

      var t = m_cameraCom.transform;
      // Half-height at the given distance. With a 60° FOV at distance 1, this is tan(30°) ≈ 0.577,
      // and the half-width is 0.577 times the aspect.
      var height = distance * Mathf.Tan(halfFOV);
      var width = height * aspect;
      corners[0] = t.position - t.right * width;
      corners[0] += t.up * height;
      corners[0] += t.forward * distance;

      corners[1] = t.position + t.right * width;
      corners[1] += t.up * height;
      corners[1] += t.forward * distance;

      corners[2] = t.position - t.right * width;
      corners[2] -= t.up * height;
      corners[2] += t.forward * distance;

      corners[3] = t.position + t.right * width;
      corners[3] -= t.up * height;
      corners[3] += t.forward * distance;
      return corners;
    }

    private void SetCameraTargetRT()
    {
      Camera mainCamera = CameraProxy.GetMainCamera();
      // The main camera is taken over only when it has no target texture yet. Unity's bool test is
      // false for both null and destroyed cameras.
      if (mainCamera && null == mainCamera.targetTexture)
      {
        mainCamera.targetTexture = m_rt;
        m_activeCamerasList.Add(mainCamera);
      }
    }

    private void RemoveCameraTargetRT()
    {
      foreach (var camera in m_activeCamerasList)
      {
        camera.targetTexture = null;
      }
      m_activeCamerasList.Clear();
    }

    void OnDisable()
    {

      // The quad and the effect camera are rebuilt on each enable, so they are destroyed here.
      // Restoring the target texture sends the main camera back to the screen.
      Destroy(m_effectCameraObj);
      Destroy(m_quadObject);
      RemoveCameraTargetRT();
      animKey = true;
      time = 0;
    }

    void OnDestroy() {
      // Frees the objects that persist across enables.
      Destroy(m_mat);
      Destroy(m_t2d);
      Destroy(m_rt);
    }
}
