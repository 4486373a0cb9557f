// Stands in for the DynamicBone spring-bone library (a physics effect on a renderer's bones):
// the component holds its settings and weight, and is switched on and updated by
// CharactorDBMgr and the scripts. No spring simulation runs, so the bones keep the pose that
// the animation gives them.
using System.Collections.Generic;
using UnityEngine;

public class DynamicBone : MonoBehaviour
{
    /// <summary>The actions in which the bones move; the game's code names no value.</summary>
    public enum ActionControll { Always }

    /// <summary>An axis along which the bones do not move.</summary>
    public enum FreezeAxis { None, X, Y, Z }

    public Transform m_BodyRoot;
    public Transform m_Root;
    public ActionControll m_EnabledOfAction;
    public float m_UpdateRate;
    public float m_Damping;
    public AnimationCurve m_DampingDistrib;
    public float m_Elasticity;
    public AnimationCurve m_ElasticityDistrib;
    public float m_Stiffness;
    public AnimationCurve m_StiffnessDistrib;
    public float m_Inert;
    public AnimationCurve m_InertDistrib;
    public float m_Radius;
    public AnimationCurve m_RadiusDistrib;
    public float m_EndLength;
    public Vector3 m_EndOffset;
    public Vector3 m_Gravity;
    public Vector3 m_Force;
    public Vector3 m_RunForce;
    public List<DynamicBoneCollider> m_Colliders;
    public List<Transform> m_Exclusions;
    public FreezeAxis m_FreezeAxis;
    public bool m_DistantDisable;
    public Transform m_ReferenceObject;
    public float m_DistanceToObject;
    /// <summary>The hash of the animator state the character is in, set by the scripts.</summary>
    public int CurActionNameHash;

    float weight = 1f;

    /// <summary>
    /// Whether the effect should run: false when distant disabling is on and the reference
    /// object is farther away than m_DistanceToObject.
    /// </summary>
    public bool CheckEnable()
    {
        if (!m_DistantDisable || m_ReferenceObject == null) return true;
        return (m_ReferenceObject.position - transform.position).sqrMagnitude <= m_DistanceToObject * m_DistanceToObject;
    }

    /// <summary>The share of the effect blended over the animated pose, from 0 to 1.</summary>
    public void SetWeight(float w)
    {
        weight = Mathf.Clamp01(w);
    }

    public float GetWeight()
    {
        return weight;
    }

    /// <summary>The step before the animation: there is no simulated state to prepare.</summary>
    public void DoUpdate() { }

    /// <summary>The step after the animation: with no simulation the bones keep the animated pose.</summary>
    public void DoLateUpdate() { }

    /// <summary>Returns the bones to rest; without simulation they never left it.</summary>
    public void ResetParticlesPosition() { }
}

/// <summary>A shape the bones are kept out of; the scripts only hand these to DynamicBone.</summary>
public class DynamicBoneCollider : MonoBehaviour { }
