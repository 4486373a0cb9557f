/*
 * Shows a retry popup when the network check fails. OpenWindow picks one of two layout prefabs by
 * screen aspect, fills in the region's texts, hides the second button and hooks the first button
 * to btnCallback. The callback closes the window and restarts GameMain only once the device
 * reports some reachability.
 */
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.Events;

/**
 *
 * 检测网络UI显示逻辑
 * */
public class CheckNetView {

    /// <summary>
    /// Width-over-height ratio treated as a normal screen; with the 0.1 margin below, any ratio of
    /// 1.87 or more counts as wide.
    /// </summary>
    private const float NormalSceenConfig = (1.77f);

    private const float ScreenCalculateError = 0.1f;

    //检测网络窗口
    private static GameObject CheckNetWindow = null;

    // 触摸监听
    private static UnityAction pl;


    public static bool IsEdgeToEdgeDevice()
    {
        // Multiplying by 1.0f forces float division. For example, 2340x1080 gives about 2.17 and
        // returns true, while 1920x1080 gives about 1.78 and returns false.
        if ((Screen.width * 1.0f / Screen.height) - NormalSceenConfig >= ScreenCalculateError)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /**
     * 
     * 打开检测网络失败弹窗
     * */
    public static void OpenWindow()
    {
        // show information
        string textTitle = null;
        string textChildTitle = null;
        string textBtn = null;

        if (GameMain.IsTaiwan)
        {
            textTitle = "網絡異常";
            textChildTitle = "連接失敗，請檢查網絡后重試。";
            textBtn = "重試";
        }
        else
        {
            textTitle = "网络异常";
            textChildTitle = "连接失败，请检查网络后重试。";
            textBtn = "重试";
        }

        GameObject CheckNetViewPrefab = null;
        if (IsEdgeToEdgeDevice())
        {
            CheckNetViewPrefab = Resources.Load("UI/Update/Win_Game_Updater_Mix") as GameObject;
        }
        else
        {
            CheckNetViewPrefab = Resources.Load("UI/Update/Win_Game_Updater") as GameObject;
        }
        // The instance is kept in the static field so btnCallback can destroy it later.
        CheckNetWindow = GameObject.Instantiate(CheckNetViewPrefab);
        CheckNetWindow.name = "CheckNetWindow";
        GameObject Win_Comm_Msg = GameObject.Find("Win_Comm_Msg");
        // Each element is found by its plain name and then prefixed, so later Find calls for that
        // name no longer return this window's objects.
        Win_Comm_Msg.name = "CheckNetWindow_" + Win_Comm_Msg.name;
        GameObject Btn_Share = GameObject.Find("Group_Btn_L_b_hyper_01");
        Btn_Share.name = "CheckNetWindow_" + Btn_Share.name;
        Transform ebtnTransfrom = Btn_Share.transform.FindChild("ebtn");
        UnityEngine.UI.Button btn = ebtnTransfrom.GetComponent<UnityEngine.UI.Button>();

        UnityEngine.UI.Text et_Text = btn.transform.FindChild("et_text").GetComponent<UnityEngine.UI.Text>();
        et_Text.text = textBtn;

        GameObject Btn_Share_02 = GameObject.Find("Group_Btn_L_b_hyper_02");
        Btn_Share_02.name = "CheckNetWindow_" + Btn_Share_02.name;
        // Only one retry button is shown; the second button group is hidden.
        Btn_Share_02.SetActive(false);

        GameObject t_text = GameObject.Find("g_text");
        t_text.name = "CheckNetWindow_" + t_text.name;
        UnityEngine.UI.Text et_tText = t_text.transform.FindChild("et_text").GetComponent<UnityEngine.UI.Text>();
        et_tText.text = textChildTitle;

        GameObject et_title = GameObject.Find("et_title");
        et_title.name = "CheckNetWindow_" + et_title.name;
        UnityEngine.UI.Text et_TitleText = et_title.GetComponent<UnityEngine.UI.Text>();
        et_TitleText.text = textTitle;


        btn.onClick.AddListener(delegate ()
        { btnCallback(); });
    }

    public static void btnCallback()
    {
        //试图访问网络
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            GameMain mn = GameObject.Find("GameMain").GetComponent<GameMain>();
            GameObject.Destroy(CheckNetWindow);
            mn.ReInit();
        }
    }

}
