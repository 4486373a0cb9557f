/*
 * Drives three dialog background layers, blur, alpha and none, that live as named objects in the
 * scene. Each layer's component is found with GameObject.Find on first use and cached in a static
 * field. Init hands all three the same camera, sorting order, distance and solution vector. The
 * other calls either act on all three layers or pick one by UIDialogBgType. HandleBlackClick lets
 * the alpha layer decide how a click on it is handled.
 */
using UnityEngine;

namespace TalnoRa.Proxy
{
    /// <summary>
    /// 无界面角色背景层资源接口
    /// </summary>
    public class UIBgProxy
    {
        #region model
        /// <summary>
        /// Unity's null check treats a destroyed component as missing, so the lookup runs again on
        /// the next access.
        /// </summary>
        private static UIBgBlur m_Blur;
        public static UIBgBlur BgBlur
        {
            get
            {
                if (m_Blur == null)
                {
                    m_Blur = GameObject.Find("UIBgBlur").GetComponent<UIBgBlur>();
                }

                // The error is logged when the object is found but has no UIBgBlur component. The
                // cache stays null, so the next access searches again.
                if (m_Blur == null)
                {
                    UnityEngine.Debug.LogError("Please check UIBgBlur in Root.");
                }

                return m_Blur;
            }
        }


        /// <summary>
        /// BgNone and BgAlpha follow the same find-and-cache pattern as BgBlur, but they are
        /// private, so outside code reaches them only through the methods below.
        /// </summary>
        private static UIBgNone m_None;
        private static UIBgNone BgNone
        {
            get
            {
                if (m_None == null)
                {
                    m_None = GameObject.Find("UIBgNone").GetComponent<UIBgNone>();
                }

                if (m_None == null)
                {
                    UnityEngine.Debug.LogError("Please check UIBgNone in Root.");
                }

                return m_None;
            }
        }

        private static UIBgAlpha m_Alpha;
        private static UIBgAlpha BgAlpha
        {
            get
            {
                if (m_Alpha == null)
                {
                    m_Alpha = GameObject.Find("UIBgAlpha").GetComponent<UIBgAlpha>();
                }

                if (m_Alpha == null)
                {
                    UnityEngine.Debug.LogError("Please check UIBgAlpha in Root.");
                }

                return m_Alpha;
            }
        }

#endregion

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="camera">Camera.</param>
        /// <param name="sortingOrder">Sorting order.</param>
        /// <param name="distance">Distance.</param>
        /// <param name="solution">Solution.</param>
        public static void Init(Camera camera, int sortingOrder, float distance, Vector2 solution)
        {
            // Layers are initialised in the order blur, none, alpha; an exception from one layer
            // stops the later ones from being initialised.
            BgBlur.Init(camera, sortingOrder, distance,solution);
            BgNone.Init(camera, sortingOrder, distance,solution);
            BgAlpha.Init(camera, sortingOrder, distance,solution);
        }

        /// <summary>
        /// 设置背景层级
        /// </summary>
        /// <param name="sortingOrder">Set sortingOrder list.</param>
        public static void Set(UIDialogBgType bgType,int sortingOrder, float distance)
        {
            // Black maps to the alpha layer and Transparent to the none layer, and any other
            // UIDialogBgType value changes nothing.
            switch (bgType)
            {
                case UIDialogBgType.Blur:
                    BgBlur.Set(sortingOrder, distance);
                    break;
                case UIDialogBgType.Black:
                    BgAlpha.Set(sortingOrder, distance);
                    break;
                case UIDialogBgType.Transparent:
                    BgNone.Set(sortingOrder, distance);
                    break;
            }
        }

		public static void Show()
		{
			// Shows all three layers at once, passing true and false to the blur layer's Show.
			BgBlur.Show (true,false);
			BgNone.Show ();
			BgAlpha.Show ();
		}

		public static void Hide()
		{
			BgBlur.Hide ();
			BgNone.Hide ();
			BgAlpha.Hide ();
		}
		
        /// <summary>
        /// 打开背景
        /// </summary>
        public static void Show(UIDialogBgType bgType,bool flag = false ,bool fullScreenEffect = false,bool isCutImage = false)
        {
            // flag reaches both blur and alpha, isCutImage reaches only blur, and fullScreenEffect
            // reaches only alpha. Transparent ignores all three flags, and other enum values do
            // nothing.
            switch (bgType)
            {
                case UIDialogBgType.Blur:
                    BgBlur.Show(flag,isCutImage);
                    break;
                case UIDialogBgType.Black:
                    BgAlpha.Show(flag,fullScreenEffect);
                    break;
                case UIDialogBgType.Transparent:
                    BgNone.Show();
                    break;
            }
        }

        /// <summary>
        /// 隐藏背景
        /// </summary>
        public static void Hide(UIDialogBgType bgType)
        {
            // Uses the same type-to-layer mapping as Show and Set.
            switch (bgType)
            {
                case UIDialogBgType.Blur:
                    BgBlur.Hide();
                    break;
                case UIDialogBgType.Black:
                    BgAlpha.Hide();
                    break;
                case UIDialogBgType.Transparent:
                    BgNone.Hide();
                    break;
            }
        }

        /// <summary>
        /// 判断是否使用了alpha遮罩的逻辑
        /// </summary>
        /// <returns></returns>
        public static bool HandleBlackClick()
        {
            // When the alpha layer is unavailable the result is true and HandleClick is not
            // called. Otherwise the layer's own answer is returned.
            return BgAlpha == null || BgAlpha.HandleClick();
        }
    }
}
