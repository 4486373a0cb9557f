using UnityEngine;

/// <summary>
/// Turns each child around the world Y axis to face the same way as the main camera, so it keeps
/// facing the view while staying upright.
/// </summary>
public class HorBillBoard : MonoBehaviour {

    private Quaternion m_qua2;
    private Vector3 m_qua = new Vector3();

    // just be called once.
    void Awake()
    {
        if (m_lights == null)
        {
            m_lights = transform.GetComponentsInChildren<Transform>();
        }
    }
    Transform[] m_lights;

    //Update is called  per frame
    void Update()
    {
        //if m_lights is still null
        if (m_lights == null)
        {
            m_lights = transform.GetComponentsInChildren<Transform>();
            return;
        }

        //or not null
        for (int i = 1; i < m_lights.Length; i++)
        {
            if (null == m_lights[i]) continue;
            if (null == Camera.main) break;

            m_lights[i].transform.rotation = Quaternion.Euler(0, Quaternion.LookRotation(Camera.main.transform.forward).eulerAngles.y, 0);
        }
    }
}
