/*
 * Switches global shader keywords so water shaders run with vertex displacement on or off,
 * following whether the Displace component is enabled, including in the editor; GerstnerDisplace
 * inherits this. MeshContainer keeps a mesh's vertex and normal arrays and writes them back when
 * its Update is called.
 */
using UnityEngine;

namespace UnityStandardAssets.Water
{
    [ExecuteInEditMode]
    [RequireComponent(typeof (WaterBase))]
    public class Displace : MonoBehaviour
    {
        public void Awake()
        {
			if (enabled)
				OnEnable();
			else
				OnDisable();
        }

        public void OnEnable()
        {
            // These keywords are global, so ON and OFF are always set as a pair to keep exactly
            // one of them active.
            Shader.EnableKeyword("WATER_VERTEX_DISPLACEMENT_ON");
            Shader.DisableKeyword("WATER_VERTEX_DISPLACEMENT_OFF");
        }

        public void OnDisable()
        {
            Shader.EnableKeyword("WATER_VERTEX_DISPLACEMENT_OFF");
            Shader.DisableKeyword("WATER_VERTEX_DISPLACEMENT_ON");
        }
    }

    // Vertex displacement script for gerstner waves
    [RequireComponent (typeof(WaterBase))]
    [ExecuteInEditMode]
    public class GerstnerDisplace : Displace
    {

    }

    public class MeshContainer
    {
        public Mesh mesh;
        public Vector3[] vertices;
        public Vector3[] normals;
        
        public MeshContainer (Mesh m)
        {
            mesh = m;
            // Mesh.vertices and Mesh.normals return copies, so edits to these arrays reach the
            // mesh only when Update assigns them back.
            vertices = m.vertices;
            normals = m.normals;
        }

        public void Update ()
        {
            mesh.vertices = vertices;
            mesh.normals = normals;
        }
    }
}
