/*
 * Shows or hides the first child of the body's two weapon slots whenever the first clip playing on
 * animator layer 0 changes. The clip name is matched by substring against the names registered
 * through AddHideWeaponAnimationName. A hit hides both weapons; otherwise both are shown.
 * Visibility is only set on a clip change, so a name registered later takes effect at the next
 * change.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 根据动画状态显示或隐藏武器
/// </summary>
public class AnimatorTrigger : MonoBehaviour 
{
    private Animator m_Animator;
    private Body m_Body;
    private Transform m_WeaponTrans;
    private Transform m_WeaponPlusTrans;

    /// <summary>
    /// Starts empty, so the first clip seen in Update counts as a change.
    /// </summary>
    private string m_StateName = string.Empty;
    private List<string> m_HideWeaponAnimationNameList = new List<string>();

    void Awake() 
    {
        m_Animator = gameObject.GetComponent<Animator>();
        m_Body = gameObject.GetComponentInChildren<Body>();
        if (m_Body != null && m_Body.Weapon != null && m_Body.Weapon.transform.childCount > 0)
        {
            m_WeaponTrans = m_Body.Weapon.transform.GetChild(0);
        }

        if (m_Body != null && m_Body.Weapon_Plus != null && m_Body.Weapon_Plus.transform.childCount > 0)
        {
            m_WeaponPlusTrans = m_Body.Weapon_Plus.transform.GetChild(0);
        }

        m_HideWeaponAnimationNameList.Clear();
    }

    void Update()
    {
        if (m_Animator == null)
            return;
        // Only the first clip of layer 0 is read; with no clip playing, nothing changes this
        // frame.
        var clips = m_Animator.GetCurrentAnimatorClipInfo(0);
        if (clips.Length == 0)
            return;
        var statename = clips[0].clip.name;
        if (m_StateName != statename)
        {
            m_StateName = statename;

            bool isHideWeapon = CheckIsHideAnimation(m_StateName);
            // Weapons attached after Awake are picked up here, and the lookup is retried on each
            // clip change while they are still missing.
            if (m_WeaponTrans == null && m_Body != null && m_Body.Weapon != null && m_Body.Weapon.transform.childCount > 0)
            {
                m_WeaponTrans = m_Body.Weapon.transform.GetChild(0);
            }

            if (m_WeaponPlusTrans == null && m_Body != null && m_Body.Weapon_Plus != null && m_Body.Weapon_Plus.transform.childCount > 0)
            {
                m_WeaponPlusTrans = m_Body.Weapon_Plus.transform.GetChild(0);
            }

            if (!isHideWeapon)
            {
                if (m_WeaponTrans != null)
                {
                    m_WeaponTrans.gameObject.SetActive(true);
                }

                if (m_WeaponPlusTrans != null)
                {
                    m_WeaponPlusTrans.gameObject.SetActive(true);
                }
            }
            else
            {
                if (m_WeaponTrans != null)
                {
                    m_WeaponTrans.gameObject.SetActive(false);
                }

                if (m_WeaponPlusTrans != null)
                {
                    m_WeaponPlusTrans.gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// E.g. with "Skill" registered, a clip named "Hero_Skill01" returns true; with nothing
    /// registered it always returns false.
    /// </summary>
    public bool CheckIsHideAnimation(string statename)
    {
        for (int i = 0; i < m_HideWeaponAnimationNameList.Count; ++i)
        {
            // Empty entries are skipped because Contains with an empty string matches every name.
            if (m_HideWeaponAnimationNameList[i] == null
                || string.IsNullOrEmpty(m_HideWeaponAnimationNameList[i])) continue;

            if (statename.Contains(m_HideWeaponAnimationNameList[i]))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Ignores null, empty and already registered names, so each name appears once.
    /// </summary>
    public void AddHideWeaponAnimationName(string name)
    {
        if (string.IsNullOrEmpty(name))
            return;

        if (m_HideWeaponAnimationNameList.Contains(name))
            return;

        m_HideWeaponAnimationNameList.Add(name);
    }
}
