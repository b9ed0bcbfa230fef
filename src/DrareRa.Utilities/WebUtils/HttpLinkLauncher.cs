/*
 * Opens a URL with the shell's default handler for it.
 */
using System.Diagnostics;

namespace DrareRa.Utilities.WebUtils
{
    public static class HttpLinkLauncher
    {
        public static void OpenLink(string url)
        {
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }
    }
}
