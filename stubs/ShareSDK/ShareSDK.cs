// Stands in for the ShareSDK sharing and sign-in service (a plain stand-in: nothing is shared).
// Only the types the game names.
using UnityEngine;

namespace cn.sharesdk.unity3d
{
    public class ShareSDK : MonoBehaviour
    {
        /// <summary>The app keys of the Weibo and WeChat platforms it shares to.</summary>
        public string weiboAppKey, weiboAppSecret, wechatAppId, wechatAppSecret;
    }

    public enum ResponseState
    {
        Begin = 0,
        Success = 1,
        Fail = 2,
        Cancel = 3
    }

    /// <summary>The platform shared to; the game passes it as a number.</summary>
    public enum PlatformType
    {
        Unknown = 0
    }
}
