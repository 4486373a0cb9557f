using UnityEngine;

public class ShareSDKApi : MonoBehaviour {
    static GameMain gameMain;

    /// <summary>
    /// The GameMain component is found by object name once and then cached. The second check
    /// catches an object of that name without a GameMain component.
    /// </summary>
    public static void InitShareSDK(string wbAppkey, string wbAppsecret, string wxAppid, string wxAppsecret) {
        if (gameMain == null) {
            gameMain = GameObject.Find("GameMain").GetComponent<GameMain>();
        }

        if (gameMain == null) {
            Debug.LogError("InitShareSDK  is error,  GameMain is null");
            return;
        }

        gameMain.InitShareSDKEx(wbAppkey, wbAppsecret, wxAppid, wxAppsecret);
    }


}
