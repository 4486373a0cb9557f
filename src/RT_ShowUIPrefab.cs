/*
 * Sequencer event that shows a UI prefab with a type and a fade-in time when fired. EndEvent hides
 * it with the fade-out time.
 */
#region Using Directives
using UnityEngine;

using WellFired;
#endregion

[USequencerFriendlyName("UIPrefab")]
[USequencerEvent("自定义事件/UIPrefab")]
public class RT_ShowUIPrefab : USEventBase
{
	public enum PrefabType
	{
		/// <summary>
		/// These numeric values are passed on as ints; 3 has no name here.
		/// </summary>
		Partical = 1,
		Animation = 2,
		WithBalckMask = 4,
		BigImage = 5,
		BossImage =6,
	}
	
	public int m_PrefabID;
    /// <summary>
    /// Ui的位置，目前只在3会使用
    /// </summary>
	public Vector3 m_Posiion;
	
	public PrefabType m_Type;

    [Header("渐隐时间(s)")]
    public float m_FadeoutDuration = 1.0f;

    [Header("渐现时间(s)")]
    public float m_FadeinDuration = 1.0f;
	public override void FireEvent()
	{
        // The absolute instance ID serves as the key, so the hide call in EndEvent refers to the
        // same shown prefab.
        RealTimeAnim.RT_Assist.ShowUIPrefab(m_PrefabID, Mathf.Abs(GetInstanceID()), true, m_Posiion, (int)m_Type, m_FadeinDuration);
	}
	
	public override void ProcessEvent(float runningTime)
	{
	}

	public override void EndEvent()
	{
        // The position is ignored on hide, so Vector3.zero is passed.
        RealTimeAnim.RT_Assist.ShowUIPrefab(m_PrefabID, Mathf.Abs(GetInstanceID()), false, Vector3.zero, (int)m_Type, m_FadeoutDuration);
	}
}
