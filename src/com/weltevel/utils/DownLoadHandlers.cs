namespace com.weltevel.utils
{
    /// <summary>Told whether a download succeeded.</summary>
    public delegate void DownLoadCompleteHandler(bool success);

    /// <summary>Told the bytes downloaded so far.</summary>
    public delegate void DownLoadProgressHandler(long downloadedBytes);
}
