/*
 * UI root for real-time animation. The first instance to wake becomes Instance, and later ones do
 * not replace it. StartQTE stores a callback, and Update runs it once when Q is pressed, then
 * clears it. A new StartQTE call replaces a pending callback.
 */
#region Using Directives
using UnityEngine;
#endregion
namespace RealTimeAnim.UI{
	public class RTUI_Root : MonoBehaviour {
		public static RTUI_Root Instance { get ;private set ;}
		
		public RTUI_DialogBox m_DialogBox;
		public RTUI_CurtainController m_Curtain;
		public RTUI_BubbleRoot m_BubbleRoot;

		System.Action m_OnQTE = null;
		void Awake()
		{
			if(Instance == null)
			{
				Instance = this;
			}
		}

		public void StartQTE(System.Action _Callback)
		{
			m_OnQTE = _Callback;
		}

		public void OnQTETimeUp()
		{
			Debug.Log("QTE TimeUp MSG to UI");
		}
		void Update()
		{
			if(m_OnQTE != null)
			{
				if(Input.GetKeyDown(KeyCode.Q))
				{
					m_OnQTE();
					m_OnQTE = null;
				}
			}
		}
	}
}
