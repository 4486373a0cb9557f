/*
 * Wraps the update screen's shared message box. It looks up the box, its title, body and two
 * buttons by scene name once, then reuses them for every dialog. Show with two button texts shows
 * both buttons. The one-text overload hides the left button and puts its text on the right, which
 * is why the center callback is bound to the right button. Each SetCallback replaces the button's
 * earlier listeners, so reusing the box drops the previous dialog's handler.
 */
using UnityEngine;
using UnityEngine.UI;

namespace com.weltevel.gameupdate
{
    public class PopMsg
    {
        GameObject msgBox;
        MsgBtn Lbtn;
        MsgBtn Rbtn;
        Text conentText;
        Text titleText;
        public PopMsg()
        {
            // GameObject.Find only returns active objects, so every lookup runs before the box is
            // hidden at the end of this constructor.
            msgBox = GameObject.Find("Win_Comm_Msg");
            Lbtn = new MsgBtn("Group_Btn_L_b_hyper_01");
            Rbtn = new MsgBtn("Group_Btn_L_b_hyper_02");
            GameObject gTxt = GameObject.Find("g_text");
            conentText = gTxt.transform.FindChild("et_text").GetComponent<Text>();
            titleText = GameObject.Find("et_title").GetComponent<Text>();
            msgBox.SetActive(false);
        }

        /// <summary>
        /// 显示弹窗
        /// </summary>
        /// <param name="title"></param>
        /// <param name="conent"></param>
        /// <param name="btn1Text"></param>
        /// <param name="btn2Text"></param>
        public void Show(string title, string conent, string btn1Text, string btn2Text)
        {
            // Show activates the box but leaves callbacks untouched, so callers set them after
            // Show, as GameUpdateView does.
            ShowMsg();
            Rbtn.SetActive(true);
            Lbtn.SetActive(true);
            Lbtn.SetText(btn1Text);
            Rbtn.SetText(btn2Text);
            this.titleText.text = title;
            this.conentText.text = conent;
        }

        public void Show(string title, string conent, string btn1Text)
        {
            ShowMsg();
            Lbtn.SetActive(false);
            Rbtn.SetActive(true);
            Rbtn.SetText(btn1Text);
            this.titleText.text = title;
            this.conentText.text = conent;
        }

        public void OnCloseBtn()
        {
            Close();
        }

        public void ShowMsg()
        {
            msgBox.SetActive(true);
        }

        public void Close()
        {
            msgBox.SetActive(false);
        }

        /// <summary>
        /// 设置左按钮
        /// </summary>
        /// <param name="btnCallback"></param>
        public void SetLBtnCallBack(GameUpdateView.BtnCallBack btnCallback)
        {
            Lbtn.SetCallback(btnCallback);
        }

        /// <summary>
        /// 设置右按钮
        /// </summary>
        /// <param name="btnCallback"></param>
        public void SetRBtnCallBack(GameUpdateView.BtnCallBack btnCallback)
        {
            Rbtn.SetCallback(btnCallback);
        }

        /// <summary>
        /// 设置中间按钮
        /// </summary>
        /// <param name="btnCallback"></param>
        public void SetCBtnCallBack(GameUpdateView.BtnCallBack btnCallback)
        {
            Rbtn.SetCallback(btnCallback);
        }




        public delegate void BtnCallBack();

        /// <summary>
        /// 按钮方法抽象
        /// </summary>
        public class MsgBtn
        {
            Button btn;
            Text btnText;
            GameObject obj;
            /// <summary>
            /// BtnName must name an active object with an "ebtn" child holding a Button. That
            /// Button's "et_text" child holds the label.
            /// </summary>
            public MsgBtn(string BtnName)
            {
                this.obj = GameObject.Find(BtnName);
                Transform transform = obj.transform.FindChild("ebtn");
                btn = transform.GetComponent<Button>();
                btnText = btn.transform.FindChild("et_text").GetComponent<Text>();
            }
            public void SetText(string name)
            {
                this.btnText.text = name;
            }
            public void SetActive(bool boo)
            {
                this.obj.SetActive(boo);
            }
            public void SetCallback(GameUpdateView.BtnCallBack btnCallback)
            {
                // Clears earlier handlers, so a button only runs the latest callback passed in.
                this.btn.onClick.RemoveAllListeners();
                this.btn.onClick.AddListener(delegate
                {
                    btnCallback();
                });
            }



        }
    }
}
