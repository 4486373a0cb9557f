/*
 * Fades objects that block the line between one source and one target, which SetRay shares across
 * every instance. In FixedUpdate, each instance tests that segment against its own collider. If
 * the segment crosses the collider, or the source sits inside its bounds, the material's _Alpha is
 * lowered toward 0.2; otherwise it is raised back toward 1.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class TransparentScene : MonoBehaviour
{
    static Transform m_source;
    static Transform m_target;
    Collider m_collider;
    Material m_mat;
    float m_curAlpha;

    [Range(1, 10)]
    static public float m_speed = 5;

    // Use this for initialization
    void Start()
    {	
        m_collider = transform.GetComponent<Collider>();

        if(null == transform.GetComponent<MeshRenderer>())
        {
            return;
        }

        // The shared material is changed, so every renderer using it fades together.
        m_mat = transform.GetComponent<MeshRenderer>().sharedMaterial;
    }


    static Ray m_ray;
    void FixedUpdate()
    {
        
        if (null == m_source || null == m_target || null == m_collider || null == transform.GetComponent<MeshRenderer>())
            return;


        float dist = Vector3.Distance(m_target.transform.position, m_source.transform.position);
        Vector3 direction = m_target.transform.position - m_source.transform.position;

        m_ray = new Ray(m_source.transform.position, direction);
        Debug.DrawRay(m_source.transform.position, direction);

        RaycastHit hit;
        if (m_collider.Raycast(m_ray, out hit, dist) || m_collider.bounds.Contains(m_source.position))
        {

            hide();
        }
        else
        {
            show();
        }
        
    }

    void show()
    {
        if (m_mat == null)
            return;

        m_curAlpha = m_mat.GetFloat("_Alpha");
        // In FixedUpdate, deltaTime is the fixed step: at 0.02 and speed 5, alpha moves 0.1 per
        // step, so going from 0.2 to 1 takes 8 steps.
        m_curAlpha += Time.deltaTime * m_speed;
        if (m_curAlpha > 1)
        {
            m_curAlpha = 1;
        }
        m_mat.renderQueue = 3000;
        m_mat.SetFloat("_Alpha", m_curAlpha);
    }

    void hide()
    {
        m_curAlpha = m_mat.GetFloat("_Alpha");
        m_curAlpha -= Time.deltaTime * m_speed;
        if (m_curAlpha < 0.2f)
        {
            m_curAlpha = 0.2f;
        }

        m_mat.SetFloat("_Alpha", m_curAlpha);

    }
    static public void SetRay(Transform startTrans, Transform endTrans)
    {
        // Null arguments leave the previous pair in place.
        if (null == startTrans || null == endTrans)
            return;

        m_source = startTrans;
        m_target = endTrans;
    }
}
