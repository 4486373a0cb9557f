/*
 * Creates text bubbles from a prefab under this transform and keeps them by a non-negative integer
 * ID so that they can be destroyed later. ShowBubble creates, parents, fills and activates a
 * bubble and returns its transform. DeleteBubble removes the entry and destroys the object.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace RealTimeAnim.UI
{
	public class RTUI_BubbleRoot : MonoBehaviour {

		public RTUI_Bubble m_Prefab;

		//所有运行时Bubble的Dict
		private Dictionary<int , RTUI_Bubble> m_BubblesDict = null;

		// Use this for initialization
		void Awake () {

			m_BubblesDict = new Dictionary<int, RTUI_Bubble>();

		}

		public Transform ShowBubble(int _ID , String _text)
		{
			if(m_Prefab == null || _ID < 0)
			{
				return null;
			}


			RTUI_Bubble bubble = Instantiate(m_Prefab) as RTUI_Bubble;
			bubble.transform.SetParent(transform);
			bubble.transform.localScale = Vector3.one;
			bubble.transform.localRotation = Quaternion.identity;
			bubble.SetInfo(_text);
			// Dictionary.Add throws on a duplicate ID, and by then the new instance already
			// exists.
			m_BubblesDict.Add(_ID , bubble);

			if(!bubble.gameObject.activeInHierarchy)
			{
				bubble.gameObject.SetActive(true);
			}

			return bubble.transform;
		}

		public void DeleteBubble(int _ID)
		{
			if(_ID < 0)
			{
				return;
			}

			RTUI_Bubble bubble = null;
			if(!m_BubblesDict.TryGetValue(_ID , out bubble))
			{
				return ;
			}

			m_BubblesDict.Remove(_ID);
			Destroy(bubble.gameObject);
		}
	}
}
