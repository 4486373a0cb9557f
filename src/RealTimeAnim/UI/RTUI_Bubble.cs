/*
 * Holds one UI Text and replaces its contents whenever SetInfo is called.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RealTimeAnim.UI
{
	public class RTUI_Bubble : MonoBehaviour {

		public Text m_Text;

		public void SetInfo(string _Text)
		{
			m_Text.text = _Text;
		}
	}
}
