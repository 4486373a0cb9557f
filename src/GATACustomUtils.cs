/*
 * Builds semicolon-separated "key:value" strings that describe the app and device, and sends them
 * as analytics events through PlatformAdapter.GATASendEvent. The device part is built from the
 * platform adapter and SystemInfoProxy on first use, then cached in deviceStr and reused by every
 * later event. Each Send method adds the app version and any extra fields, then ends the string
 * with a "desc:N" code. The desc code tells the events apart: 1 for update, 2 for init, 4 for
 * server connect, 5 for CG playback, and 6 upward for package downloads.
 */
using System;
using UnityEngine;

public class GATACustomUtils
{
    private const bool openGATAEvent = true;

    /// <summary>
    /// Cached device prefix; an empty value means "not built yet". If every part comes back empty,
    /// the cache stays empty and is rebuilt on each access.
    /// </summary>
    private static string deviceStr = string.Empty;
    private static string DeviceInfoStr
    {
        get
        {
            // Built once, then reused. Each non-empty part is added with a trailing ';', for
            // example "appid:7;platform:android;deviceId:AA.BB;". Callers can therefore append
            // further fields or "desc:N" straight after it.
            if (deviceStr == null || deviceStr == string.Empty)
            {
                deviceStr = string.Empty;
                string appIdStr = GetAppIdStr();
                string platFormStr = GetPlatformStr();
                string deviceIdStr = GetDeviceIdStr();
                string deviceId1Str = GetDeviceId1Str();
                string deviceId2Str = GetDeviceId2Str();
                string ipAddrStr = GetIPAddrStr();

                string channelStr = GetChannelStr();

                // Each getter returns an empty string when its source has no value, so that field
                // is left out instead of being written as "key:;".
                if (appIdStr != string.Empty)
                    deviceStr += appIdStr + ";";

                if (platFormStr != string.Empty)
                    deviceStr += platFormStr + ";";

                if (deviceIdStr != string.Empty)
                    deviceStr += deviceIdStr + ";";

                if (deviceId1Str != string.Empty)
                    deviceStr += deviceId1Str + ";";

                if (deviceId2Str != string.Empty)
                    deviceStr += deviceId2Str + ";";

                if (ipAddrStr != string.Empty)
                    deviceStr += ipAddrStr + ";";

                if (channelStr != string.Empty)
                    deviceStr += channelStr + ";";
            }

            return deviceStr;
        }
    }

    private static string GetAppIdStr()
    {
        // The raw value is logged before the empty check, so a missing app id still shows up in
        // the log.
        string appId = ioo.platformAdapter.GetAppID();

        WeltevelLogger.info("=== GetAppIdStr = " + appId);

        if (appId != null && appId != string.Empty)
            return "appid:" + appId;

        return string.Empty;
    }

    /// <summary>
    /// Unlike the other getters, this one adds its own trailing ';'. It returns empty when the
    /// "GameMain" object, its AssetsUpdater component, or onlineVersion is missing. The object is
    /// looked up again on every call, so the value reflects the current version.
    /// </summary>
    private static string GetAppVersionStr()
    {
        GameObject gamemain = GameObject.Find("GameMain");
        if (gamemain != null)
        {
            AssetsUpdater watcher = gamemain.GetComponent<AssetsUpdater>();
            if (watcher != null && watcher.onlineVersion != null && watcher.onlineVersion != string.Empty)
            {
                return "appVersion:" + watcher.onlineVersion + ";";
            }
        }

        return string.Empty;
    }

    private static string GetPlatformStr()
    {
        // Fixed value; the platform is not detected at run time.
        return "platform:android";
    }

    private static string GetDeviceIdStr()
    {
        string deviceId = TalnoRa.Proxy.SystemInfoProxy.GetMobileDeviceId();
        if (deviceId != null && deviceId != string.Empty)
        {
            // ':' separates key from value, so colons inside the id become dots; for example
            // "AA:BB" is sent as "deviceId:AA.BB".
            deviceId = deviceId.Replace(":", ".");
            return "deviceId:" + deviceId;
        }

        return string.Empty;
    }

    private static string GetDeviceId1Str()
    {
        string deviceId1 = TalnoRa.Proxy.SystemInfoProxy.GetMobileDeviceId1();
        if (deviceId1 != null && deviceId1 != string.Empty)
        {
            deviceId1 = deviceId1.Replace(":", ".");
            return "deviceId1:" + deviceId1;
        }

        return string.Empty;
    }

    private static string GetDeviceId2Str()
    {
        string deviceId2 = TalnoRa.Proxy.SystemInfoProxy.GetMobileDeviceId2();
        if (deviceId2 != null && deviceId2 != string.Empty)
        {
            deviceId2 = deviceId2.Replace(":", ".");
            return "deviceId2:" + deviceId2;
        }

        return string.Empty;
    }

    private static string GetIPAddrStr()
    {
        string ipAddr = TalnoRa.Proxy.SystemInfoProxy.GetMobileDeviceIP();
        if (ipAddr != null && ipAddr != string.Empty)
        {
            // The IP value is not rewritten, and the proxy is queried a second time for the text
            // that is returned.
            return "ip:" + TalnoRa.Proxy.SystemInfoProxy.GetMobileDeviceIP();
        }

        return string.Empty;
    }

    private static string GetChannelStr()
    {
        string channel = PlatformAdapter.GetChannel();
        if (channel != null && channel != string.Empty)
        {
            // The channel is fetched again from PlatformAdapter for the returned text, rather than
            // reusing the value already checked.
            return "channel:" + PlatformAdapter.GetChannel();
        }

        return string.Empty;
    }

    /// <summary>
    /// A null or empty account gives an empty string, with no "accountId:" key.
    /// </summary>
    public static string GetAccountIdStr(string account)
    {
        if (account == null || account == string.Empty)
            return string.Empty;

        return "accountId:" + account;
    }

    public static string GetGameRegionStr(string serverStr)
    {
        if (serverStr == null || serverStr == string.Empty)
            return string.Empty;

        return "gameRegion:" + serverStr;
    }

    /// <summary>
    /// The version comes from AssetsUpdater.onlineVersion, and the event is tagged "desc:1".
    /// </summary>
    public static void SendUpdateSuccessToGATA()
    {
        string deviceInfoStr = DeviceInfoStr + GetAppVersionStr();
        deviceInfoStr += "desc:1";

        WeltevelLogger.info("=== SendUpdateSuccessToGATA = " + deviceInfoStr);

        PlatformAdapter.GATASendEvent(deviceInfoStr);
    }

    /// <summary>
    /// Here the version is supplied by the caller rather than read from AssetsUpdater, because this
    /// event is tagged "desc:2". A null or empty versionStr leaves the version field out.
    /// </summary>
    public static void SendInitSuccessToGATA(string versionStr)
    {
        string appVersionStr = string.Empty;

        if (versionStr != null && versionStr != string.Empty)
            appVersionStr = "appVersion:" + versionStr + ";";

        string deviceInfoStr = DeviceInfoStr + appVersionStr;
        deviceInfoStr += "desc:2";

        WeltevelLogger.info("=== SendInitSuccessToGATA = " + deviceInfoStr);

        PlatformAdapter.GATASendEvent(deviceInfoStr);
    }

    public static void ConnectServerToGATA(string account, string gameRegion)
    {
        // If either value is missing, nothing is sent. This is why the ';' added after each field
        // below can never follow an empty value.
        if (account == null || account == string.Empty || gameRegion == null || gameRegion == string.Empty)
            return;

        string deviceInfoStr = DeviceInfoStr + GetAppVersionStr();
        deviceInfoStr += GetAccountIdStr(account) + ";";
        deviceInfoStr += GetGameRegionStr(gameRegion) + ";";
        deviceInfoStr += "desc:4";

        WeltevelLogger.info("=== ConnectServerToGATA = " + deviceInfoStr);
        PlatformAdapter.GATASendEvent(deviceInfoStr);
    }

    /// <summary>
    /// customInfo is inserted as given, with ';' appended. If spgIndexStr does not parse as an int,
    /// nothing is sent.
    /// </summary>
    public static void SendSpgDownloadToGATA(string spgIndexStr, string customInfo)
    {
        string deviceInfoStr = DeviceInfoStr + GetAppVersionStr();

        if (customInfo != null && customInfo != string.Empty)
            deviceInfoStr += customInfo + ";";

        int spgIndex = -1;
        if (int.TryParse(spgIndexStr, out spgIndex))
        {
            // The desc code is 6 + index - 1, so index 1 gives "desc:6" and index 3 gives
            // "desc:8".
            deviceInfoStr += "desc:" + (6 + spgIndex - 1).ToString();
            WeltevelLogger.info("========== SendSpgDownloadToGATA " + deviceInfoStr);
            PlatformAdapter.GATASendEvent(deviceInfoStr);
        }
    }

    /// <summary>
    /// Same layout as the update event, but tagged "desc:5".
    /// </summary>
    public static void SendPlayCGEventToGATA()
    {
        string deviceInfoStr = DeviceInfoStr;

        deviceInfoStr += GetAppVersionStr();

        deviceInfoStr += "desc:5";

        WeltevelLogger.info("========== SendPlayCGEventToGATA " + deviceInfoStr);

        PlatformAdapter.GATASendEvent(deviceInfoStr);
    }

    /// <summary>
    /// The custom text is appended as given after the version, so the caller supplies its own
    /// fields and desc code. A null or empty string sends nothing.
    /// </summary>
    public static void SendCustomEventToGATA(string customEventStr)
    {
        if (customEventStr == null || customEventStr == string.Empty)
            return;

        string deviceInfoStr = DeviceInfoStr + GetAppVersionStr() + customEventStr;

        WeltevelLogger.info("========== SendCustomEventToGATA " + deviceInfoStr);

        PlatformAdapter.GATASendEvent(deviceInfoStr);
    }
}
