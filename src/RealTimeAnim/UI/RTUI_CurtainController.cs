/*
 * Closes a curtain chosen by GameObject name and remembers it, so that OpenCurtain reopens that
 * same curtain.
 */
using UnityEngine;
using System.Collections.Generic;

namespace RealTimeAnim.UI
{
	/**
	 * 幕布集合控制器（包含n个幕布，仅编辑器构建使用）
	 */
	public class RTUI_CurtainController : MonoBehaviour {
	
		public List<RTUI_BaseCurtain> curtains;
		
		private RTUI_BaseCurtain currentCurtain;
		
		public void CloseCurtain(float _time, string _name)
		{
			foreach (RTUI_BaseCurtain curtain in curtains)
			{
				// The first matching name wins. If nothing matches, no curtain closes and the
				// remembered curtain stays as it was.
				if (curtain.name == _name)
				{
					currentCurtain = curtain;
					curtain.Close(_time);
					break;
				}
			}
		}
		
		public void OpenCurtain(float _time)
		{
			currentCurtain.Open(_time);
		}
	}
}
