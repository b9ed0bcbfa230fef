/*
 * Thin wrappers over File that read and write a file's creation and last write times, in local
 * time.
 */
using System;
using System.IO;

namespace DrareRa.Utilities.FileUtils
{
    public static class FileInfoUtils
    {
        public static DateTime GetCreationTime(string path)
        {
            // For a path that does not exist, File returns a fixed early date instead of throwing.
            return File.GetCreationTime(path);
        }

        public static void SetCreationTime(string path, DateTime time)
        {
            File.SetCreationTime(path, time);
        }

        public static DateTime GetLastWriteTime(string path)
        {
            return File.GetLastWriteTime(path);
        }

        public static void SetLastWriteTime(string path, DateTime time)
        {
            File.SetLastWriteTime(path, time);
        }
    }
}
