/*
 * Declares the HelpItem type, which has no members.
 */
namespace DrareRa.HelpWindow.ToolTipModlessWindow
{
    public class HelpItem { }
}
