/*
 * Dialog panel that Show activates. Show writes the given number into the dialog text and stores a
 * finish callback. NextStep and OnFinishTalk call that callback and hide the panel only when it
 * returns true. Start hides the panel if no callback is set yet, but only when all three
 * serialized Text and RawImage references are assigned; otherwise it just logs.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RealTimeAnim.UI
{
	public class RTUI_DialogBox : MonoBehaviour {

		#region public var

		public delegate bool DiaAction();	//返回true说明没有分句
		
		[Header("显示文字的速度（字/秒）")]
		public float m_ShowSpeed = 15.0f;

		#endregion public var

		#region private var
		//名字Text
		[SerializeField]
		private Text m_TName = null;
		//对话内容Text
		[SerializeField]
		private Text m_TDialog = null;
		
		//对话头像图片
		[SerializeField]
		private RawImage m_IFace = null;

		//音效播放器
		private AudioSource m_AudioSource = null;

		public DiaAction m_OnFinish = null;
		
		#endregion private var
		// Use this for initialization
		public void Start () {
		
			if(m_TName == null || m_TDialog == null || m_IFace == null)
			{
				Debug.Log("The dialog is no init");
				return;
			}

			if(m_OnFinish == null) //认为没有启动命令
				TurnStop();

		}

		public void TurnActive()
		{
			gameObject.SetActive(true);
		}

		public void TurnStop()
		{
			gameObject.SetActive(false);
		}

		public void Show(int _dialogs , DiaAction _OnFinish)
		{
			TurnActive();

			m_TDialog.text = _dialogs.ToString();

			m_OnFinish = _OnFinish;
		}

		public void NextStep()
		{
			OnFinishTalk();
		}

		public void OnFinishTalk()
		{
			if(m_OnFinish != null)
			{
				if(m_OnFinish())
				{
					TurnStop();
				}
			}
		}

	}
}
