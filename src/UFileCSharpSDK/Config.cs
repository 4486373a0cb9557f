/*
 * Holds static settings: version, host suffix, key strings, and the user-agent built from them.
 */
using System;

namespace UFileCSharpSDK
{
    public class Config
    {
        public static string VERSION = "1.0.2";
        public static string UCLOUD_PROXY_SUFFIX = ".ufile.ucloud.cn";
        public static String UCLOUD_PUBLIC_KEY = "YOUR_PUBLIC_KEY";
        public static String UCLOUD_PRIVATE_KEY = "YOUR_PRIVATE_KEY";

        public static string GetUserAgent()
        {
            // Produces the agent string from the VERSION field, so changing VERSION changes it.
            return "UCloudCSharp/" + VERSION;
        }
    }
}
