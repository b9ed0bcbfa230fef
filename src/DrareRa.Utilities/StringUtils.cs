using System.Linq;

namespace DrareRa.Utilities
{
    public static class StringUtils
    {
        private const string InvalidFileNameChars = "<>:\"|?*";

        /// <summary>
        /// Replaces the characters a file name may not hold by '_', folder separators kept
        /// </summary>
        public static string PrepareFileName(string fileName)
        {
            // Characters below space are replaced too; example: "a:b?.txt" becomes "a_b_.txt".
            return new string(fileName.Select(c => c < ' ' || InvalidFileNameChars.IndexOf(c) >= 0 ? '_' : c).ToArray());
        }
    }
}
