/*
 * Thin wrappers over Directory and File for existence checks, folder creation, deletion and
 * copying.
 */
using System.IO;

namespace DrareRa.Utilities
{
    public static class InputOutputUtilities
    {
        public static bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }

        public static void CreateDirectory(string path)
        {
            // Creating a directory that already exists does nothing.
            Directory.CreateDirectory(path);
        }

        public static void DeleteFile(string path)
        {
            File.Delete(path);
        }

        public static void CopyFile(string source, string destination)
        {
            // The copy overwrites an existing destination file.
            File.Copy(source, destination, true);
        }
    }
}
