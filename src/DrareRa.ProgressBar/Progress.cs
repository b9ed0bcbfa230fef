/*
 * Keeps a static flag that, once set by HideCancelButton, stays set; nothing here clears it.
 */
namespace DrareRa.ProgressBar
{
    public static class Progress
    {
        public static bool IsCancelButtonHidden { get; private set; }

        public static void HideCancelButton()
        {
            IsCancelButtonHidden = true;
        }
    }
}
