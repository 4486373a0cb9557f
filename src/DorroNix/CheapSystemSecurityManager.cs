/*
 * Checks that only one client on the device is using the output log file under the app's
 * persistent data folder. EnablePublicFile runs two steps in order: ReadFile passes if the file is
 * missing or can be opened for shared reading, and only then WriteFile creates or truncates the
 * file for writing with no sharing. The stream WriteFile opens is kept in the shared fs field and
 * not closed here, so the file stays held while this object lives. A second client that tries the
 * same steps then fails to open the file and gets false.
 */
using System;
using System.Text;
using UnityEngine;
using System.IO;

namespace DorroNix
{
    /// <summary>
    /// 手机安全管理
    /// </summary>
    public class CheapSystemSecurityManager
    {
        /// <summary>
        /// Fixed at construction to outputlog.txt under Application.persistentDataPath, the same
        /// file for both checks.
        /// </summary>
        private string outPutFilePath;
        /// <summary>
        /// Shared by ReadFile and WriteFile; after a successful WriteFile it still refers to the
        /// open exclusive write stream.
        /// </summary>
        private FileStream fs;
        private static CheapSystemSecurityManager instance;

        private CheapSystemSecurityManager()
        {
            outPutFilePath = Application.persistentDataPath + "/outputlog.txt";
        }
        public static CheapSystemSecurityManager Instance
        {
            get
            {
                // Created on first access and reused afterwards.
                return instance ?? (instance = new CheapSystemSecurityManager ());
            }
        }

        /// <summary>
        /// 读文件操作
        /// </summary>
        /// <param name="filePath">读取文件的路径</param>
        /// <param name="fileAccess">文件访问类型</param>
        /// <param name="fileShare">文件访问是否可以共享</param>
        private bool ReadFile(string filePath, FileAccess fileAccess, FileShare fileShare)
        {
            // A missing file counts as a pass, since no other client can be holding it open.
            if (!File.Exists(filePath))
            {
                return true;
            }
            // The file is opened only as a test and released at once; the open throws when another
            // handle's sharing mode forbids reading, such as the FileShare.None stream another
            // client's WriteFile holds.
            try
            {
                //打开有读取权限
                fs = new FileStream(filePath, FileMode.Open, fileAccess, fileShare);
                fs.Dispose();
                fs.Close();
                return true;
            }
            catch (Exception)
            {
                Debugger.Log("[ERROR]Open client more than one!!!!");//设备中开启多路客户端
                // Any exception, not only a sharing conflict, is reported as a failed check.
                return false;
            }
        }

        /// <summary>
        /// 写文件操作
        /// </summary>
        /// <param name="filePath">写入文件的路径</param>
        /// <param name="fileMode">写文件的类型</param>
        /// <param name="fileAccess">访问文件的类型</param>
        /// <param name="fileShare">写文件是否可以共享</param>
        private bool WriteFile(string filePath, FileMode fileMode, FileAccess fileAccess, System.IO.FileShare fileShare)
        {
            try
            {
                // With FileMode.Create and FileShare.None, as EnablePublicFile passes, the file is
                // created or truncated and no other handle may open it while this stream is open.
                fs = new FileStream(filePath, fileMode, fileAccess, fileShare);
                byte[] buffer;

                // The write carries no content; creating and holding the handle is what the check
                // relies on.
                buffer = Encoding.Default.GetBytes(System.String.Empty);
                fs.Write(buffer, 0, buffer.Length);
                fs.Flush();
                // The stream is returned open and left in fs, which keeps the file locked against
                // other clients.
                return true;
            }
            catch (Exception)
            {
                Debugger.Log("[ERROR]Open client more than one!!!");//设备中开启多路客户端
                return false;
            }
        }
        /// <summary>
        /// 是否允许打开public文件
        /// </summary>
        public bool EnablePublicFile()
        {
            bool pass = false;
            // The read check runs first, so a file another client holds exclusively is caught
            // before this client tries to truncate it.
            pass = ReadFile(outPutFilePath, FileAccess.Read, FileShare.Read);
            if (pass)
            {
                // Reached only when the read check passed; the result of the exclusive open
                // becomes the final answer.
                pass = WriteFile(outPutFilePath, FileMode.Create, FileAccess.Write, FileShare.None);
            }
            return pass;
        }
    }
}
