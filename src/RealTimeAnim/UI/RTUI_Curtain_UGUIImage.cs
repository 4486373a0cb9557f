/*
 * Curtain that shows its progress on a UGUI Image, either by setting the material's _Cutoff value
 * or by fading the image alpha. Start falls back to the alpha fade when the image or its material
 * is missing or has no _Cutoff. Start also stores the image color at full opacity. The start hooks
 * put the image into its starting state, and OnUpdate then writes each frame's progress.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RealTimeAnim.UI
{
	/** <summary>
	 * 隐藏幕布-UGUI Image版
	 * </summary>
	 */
	public class RTUI_Curtain_UGUIImage : RTUI_BaseCurtain
	{
		public bool useAlphaCut = false;

		public Image curtainImage;

		private Material curtainMat;
		private Color curtainOldColor;
		private Color curtainColor;

		public override void Start()
		{
			base.Start();

			if(useAlphaCut)
			{
				if(curtainImage != null)
				{
					curtainMat = curtainImage.material;
					if(curtainMat == null || !curtainMat.HasProperty("_Cutoff"))
					{
						useAlphaCut = false;
					}
				}
				else
				{
					useAlphaCut = false;
				}
			}

			if(curtainImage != null)
			{
				curtainOldColor = curtainImage.color;
				// Alpha is forced to 1 so that an Open run starts fully opaque, whatever the color
				// set on the image.
				curtainOldColor.a = 1.0f;
			}
		}
		
		protected override void OnUpdate(float _precent)
		{
			if(useAlphaCut)
			{
				curtainMat.SetFloat("_Cutoff", _precent);
			}
			else if(curtainImage != null)
			{
				curtainColor.a = _precent;
				curtainImage.color = curtainColor;
			}
		}

		protected override void OnStartCloseCurtain()
		{
			if(useAlphaCut)
			{
				curtainMat.SetFloat("_Cutoff", 1.0f);
			}
			else if(curtainImage != null)
			{
				curtainColor = curtainOldColor;
				curtainColor.a = 0.0f;
				curtainImage.color = curtainColor;
			}
		}

		protected override void OnStartOpenCurtain()
		{
			if(useAlphaCut && curtainMat != null)
			{
				curtainMat.SetFloat("_Cutoff", 0.0f);
			}
			else if(curtainImage != null)
			{
				curtainColor = curtainOldColor;
				curtainImage.color = curtainOldColor;
			}
		}
	}
}
