/*
 * Two report item kinds; Error is zero, so a default value means Error.
 */
namespace DrareRa.Revit.FramingExtensions4D.Forms.AssemblyErrorReport
{
    public enum ReportItemType
    {
        Error,
        Warning
    }
}
