/*
 * Finds an unused temporary name in the same folder as a file by counting up a suffix.
 */
using System.IO;

namespace DrareRa.Utilities.FileUtils
{
    public static class FileNameUtils
    {
        /// <summary>
        /// A free temporary file name beside the given file
        /// </summary>
        public static string GetFileTempName(string path)
        {
            string tempPath;
            int index = 0;
            do
            {
                // For dir\a.txt it tries dir\a_tmp0.txt, then dir\a_tmp1.txt, and so on until no
                // such file exists.
                tempPath = Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path) + "_tmp" + index++ + Path.GetExtension(path));
            }
            while (File.Exists(tempPath));
            return tempPath;
        }
    }
}
