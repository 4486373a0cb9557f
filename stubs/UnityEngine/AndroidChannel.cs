// Stands in for the services behind the Android activity that the game's channel code calls: the
// channel SDK's sign-in, billing and exit, and the camera and gallery. Each answers as the real
// service does, by a Unity message to the object that carries PlatformAdapter, on a later frame.
// What a user would do (sign in, cancel, pay, pick a picture) is a call the test makes: no account,
// token or payment is made up here.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class AndroidChannel
    {
        /// <summary>The object the replies go to: GameMain carries PlatformAdapter and the photo components.</summary>
        public const string CallbackObject = "GameMain";

        /// <summary>The package's channel settings, as its configuration gives them to the SDK.</summary>
        public static string platformId = "", channel = "", appId = "", hjChannel = "";

        /// <summary>The signed-in account: null when nobody is signed in.</summary>
        public static string userId, token, ext;

        /// <summary>Whether the sign-in dialog is open, waiting for the user.</summary>
        public static bool signInShown;

        public class Order
        {
            public object[] args;
            /// <summary>Unpaid unless the test pays it.</summary>
            public bool paid;
        }

        /// <summary>The orders the billing service received, in order.</summary>
        public static readonly List<Order> orders = new List<Order>();

        /// <summary>The picture the camera or the gallery gives next; null: the user backs out.</summary>
        public static byte[] picture;

        /// <summary>The user signs in through the open dialog; false when no dialog is open.</summary>
        public static bool SignIn(string userId, string token, string ext)
        {
            if (!signInShown) return false;
            signInShown = false;
            AndroidChannel.userId = userId; AndroidChannel.token = token; AndroidChannel.ext = ext;
            Reply("AndroidSdkCallBack", "LOGIN_STATUS_SUCCESS");
            return true;
        }

        /// <summary>The user closes the dialog without signing in.</summary>
        public static bool CancelSignIn()
        {
            if (!signInShown) return false;
            signInShown = false;
            Reply("AndroidSdkCallBack", "LOGIN_STATUS_FAIL");
            return true;
        }

        /// <summary>Back to a fresh install: nobody signed in, no order, no picture.</summary>
        public static void Reset()
        {
            platformId = channel = appId = hjChannel = "";
            userId = token = ext = null;
            signInShown = false;
            lock (orders) orders.Clear();
            picture = null;
        }

        static void SignOut(string status)
        {
            bool signedIn = userId != null;
            userId = token = ext = null;
            Reply("AndroidSdkCallBack", signedIn ? status + "_SUCCESS" : status + "_FAIL");
        }

        /// <summary>The activity's calls these services answer; false for the others.</summary>
        internal static bool Call(string method, object[] args, out object result)
        {
            result = null;
            switch (method)
            {
                case "login": signInShown = true; return true;
                case "logout": SignOut("LOGOUT_STATUS"); return true;
                case "changeAccount": SignOut("LOGOUT_STATUS"); signInShown = true; return true;
                case "exit": Reply("AndroidSdkCallBack", "EXIT_STATUS_SUCCESS"); return true;
                case "getUserId": result = userId ?? ""; return true;
                case "getUserToken": result = token ?? ""; return true;
                case "getExt": result = ext ?? ""; return true;
                case "getPlatformId": result = platformId; return true;
                case "getChannel": result = channel; return true;
                case "getAppId": result = appId; return true;
                case "getHJChannel": result = hjChannel; return true;
                case "purchase": lock (orders) orders.Add(new Order { args = args }); return true;
                case "OpenCamera":
                case "OpenPick":
                    if (picture != null) Reply("ShowPhoto", Convert.ToBase64String(picture));
                    return true;
                case "OpenCameraPlus":
                case "OpenPickPlus":
                    if (picture != null) Reply("ShowPhotoPlus", Convert.ToBase64String(picture));
                    return true;
            }
            return false;
        }

        static void Reply(string method, string value)
        {
            AndroidDevice.Send(CallbackObject, method, value);
        }
    }
}
