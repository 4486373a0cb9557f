/*
 * Each frame, turns every child Transform to face the same way the main camera faces, using the
 * camera's rotation for both the look direction and the up vector.
 */
using UnityEngine;

public class BillBoardLight : MonoBehaviour
{
    Transform[] m_lights;
    // Use this for initialization
    void Awake()
    {
        if (m_lights == null)
        {
            m_lights = transform.GetComponentsInChildren<Transform>();
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (m_lights == null)
        {
            m_lights = transform.GetComponentsInChildren<Transform>();
            return;
        }


        // Starts at 1 to skip the object's own Transform, which GetComponentsInChildren returns
        // first.
        for (int i = 1; i < m_lights.Length; ++i)
        {

            if (null == m_lights[i])
                continue;

            if(null == Camera.main)
            {
                break;
            }


            m_lights[i].LookAt(m_lights[i].position + Camera.main.transform.rotation * Vector3.forward, Camera.main.transform.rotation * Vector3.up);
        }
    }
}
