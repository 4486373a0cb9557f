using System.Collections;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The older photo component, on RawImages: takes or picks a photo and shows it, uploads a photo
/// file, and shows photos from their cloud address. The device answers OpenCamera/OpenPick with
/// ShowPhoto(base64). GameMain adds it to its own object.
/// </summary>
public class PhotoControl : MonoBehaviour
{
    /// <summary>Upload address and account, set from Lua.</summary>
    public static string UpLoadUrl = string.Empty;
    public static string Cfg_APPID = string.Empty;
    public static string Cfg_APPKEY = string.Empty;

    private RawImage photoImage;
    private byte[] photoData;
    private string uploadedUrl = string.Empty;
    private Dictionary<string, string> frameNames = new Dictionary<string, string>();

    /// <summary>Type 0 takes a photo with the camera, 1 picks one from the gallery; it shows in image.</summary>
    public void GetPhotoByType(RawImage image, int type)
    {
        photoImage = image;
        if (type == 0)
            OpenCamera();
        else if (type == 1)
            OpenPick();
    }

    public void OpenCamera()
    {
        PlatformManager.OpenCamera();
    }

    public void OpenPick()
    {
        PlatformManager.OpenPick();
    }

    /// <summary>The device's answer: the photo taken or picked, as base64.</summary>
    public void ShowPhoto(string base64)
    {
        photoData = System.Convert.FromBase64String(base64);
        CandleShowPhotoData();
    }

    /// <summary>Shows the last photo in the image given to GetPhotoByType.</summary>
    public void CandleShowPhotoData()
    {
        if (photoData == null || photoImage == null)
            return;
        photoImage.texture = PhotoUtil.BttetoPicByByte(photoData);
    }

    /// <summary>Uploads the photo file on a worker thread; the cloud address it answers is kept.</summary>
    public void UpLoadPhoto(string path)
    {
        string url = UpLoadUrl, appId = Cfg_APPID, appKey = Cfg_APPKEY;
        Loom.StartSingleThread(new ThreadStart(() =>
        {
            string result = UFileCSharpSDK.Proxy.PutFileV3(url, appId, PhotoHeaderControl.UploadSign(appId, string.Empty, appKey), string.Empty, path, null);
            Loom.DispatchToMainThread(() => { uploadedUrl = result; });
        }));
    }

    /// <summary>Logs whether the last upload gave a cloud address.</summary>
    public void UpLoadAlreadyShowTips()
    {
        if (string.IsNullOrEmpty(uploadedUrl))
            WeltevelLogger.info("PhotoControl: no photo uploaded yet");
        else
            WeltevelLogger.info("PhotoControl: photo uploaded to " + uploadedUrl);
    }

    public void ShowPhotoByCloudUrl(RawImage image, RawImage image2, string url)
    {
        StartCoroutine(LoadCloudPhoto(url, image, image2));
    }

    /// <summary>Shows the photo in image, then the object named frameName around it.</summary>
    public void ShowPhotoByCloudUrl2(RawImage image, string url, string frameName)
    {
        frameNames[url] = frameName;
        StartCoroutine(LoadCloudPhoto(url, image, null));
    }

    public void ShowPhotoByCloudUrl2CallBack(string url)
    {
        string frameName;
        if (!frameNames.TryGetValue(url, out frameName))
            return;
        frameNames.Remove(url);
        GameObject frame = GameObject.Find(frameName);
        if (frame != null)
            frame.SetActive(true);
    }

    private IEnumerator LoadCloudPhoto(string url, RawImage image, RawImage image2)
    {
        WWW www = new WWW(url);
        while (!www.isDone)
        {
            yield return null;
        }
        if (!string.IsNullOrEmpty(www.error))
            yield break;
        Texture2D tex = www.texture;
        if (image != null) image.texture = tex;
        if (image2 != null) image2.texture = tex;
        ShowPhotoByCloudUrl2CallBack(url);
    }
}
