/*
 * Uploads a file in the background. Each public entry point packs bucket, file name and path into
 * a DebugUploadData and hands it to Loom.StartSingleThread. The worker method then unpacks it and
 * calls UFileCSharpSDK.Proxy.PutFile. The two entry points and their worker methods do the same
 * thing.
 */
using System.Threading;
using UnityEngine;

public class DebugUpload
{
    public DebugUpload(){}
    public static void UpLoadFile(string path, string filename, string bucketName)
    {
        // The arguments arrive as path, filename, bucket, but DebugUploadData takes bucket,
        // filename, path, so they are reordered here.
        DebugUploadData debugData = new DebugUploadData (bucketName, filename, path);
        Loom.StartSingleThread (UploadFileMethod, debugData, System.Threading.ThreadPriority.Normal, true);
    }

    private static void UploadFileMethod (object data)
    {
        // The thread entry receives its argument as object, so it is cast back; anything other
        // than a DebugUploadData throws InvalidCastException.
        DebugUploadData debugData = (DebugUploadData)data;
        UFileCSharpSDK.Proxy.PutFile (debugData.GetBucketName (), debugData.GetFileName (), debugData.GetPath ());
    }

    public static void UpLoadFileTwo(string path, string filename, string bucketName)
    {
        DebugUploadData debugData = new DebugUploadData (bucketName, filename, path);
        Loom.StartSingleThread (UploadFileMethodTwo, debugData, System.Threading.ThreadPriority.Normal, true);
    }

    private static void UploadFileMethodTwo (object data)
    {
        DebugUploadData debugData = (DebugUploadData)data;
        UFileCSharpSDK.Proxy.PutFile (debugData.GetBucketName (), debugData.GetFileName (), debugData.GetPath ());
    }

    public static string GetPersistentDataPath()
    {
        return TalnoRa.PathTools.GetPersistentDataPath ();
    }
}

public class DebugUploadData
{
	public DebugUploadData(string bucketName, string fileName, string path)
	{
		m_strBucketName = bucketName;
		m_strFilename = fileName;
		m_strPath = path;
	}
	string m_strBucketName = string.Empty;
	string m_strFilename = string.Empty;
	string m_strPath = string.Empty;
	public string GetBucketName()
	{
		return m_strBucketName;
	}
	public string GetFileName()
	{
		return m_strFilename;
	}
	public string GetPath()
	{
		return m_strPath;
	}
}
