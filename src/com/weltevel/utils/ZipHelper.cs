using ICSharpCode.SharpZipLib.Zip;

namespace com.weltevel.utils
{
    /// <summary>
    /// Unpacks a downloaded zip into a folder, creating its sub-folders.
    /// </summary>
    public static class ZipHelper
    {
        public static void UnZip(string zipFile, string targetDirectory, bool overwrite)
        {
            FastZip fastZip = new FastZip();
            fastZip.ExtractZip(zipFile, targetDirectory, overwrite ? FastZip.Overwrite.Always : FastZip.Overwrite.Never, null, null, null, true);
        }
    }
}
