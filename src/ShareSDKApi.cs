using UnityEngine;

public class ShareSDKApi : MonoBehaviour {
    static GameMain gameMain;

    /// <summary>
    /// The GameMain component is found by object name once and then cached; without that object
    /// or its component, it logs an error and returns.
    /// </summary>
    public static void InitShareSDK(string wbAppkey, string wbAppsecret, string wxAppid, string wxAppsecret) {
        if (gameMain == null) {
            GameObject go = GameObject.Find("GameMain");
            gameMain = go == null ? null : go.GetComponent<GameMain>();
        }

        if (gameMain == null) {
            Debug.LogError("InitShareSDK  is error,  GameMain is null");
            return;
        }

        gameMain.InitShareSDKEx(wbAppkey, wbAppsecret, wxAppid, wxAppsecret);
    }


}
