/*
 * Collects assembly error report entries in a static list that Log only appends to.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using DrareRa.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;

namespace DrareRa.WorkshopDrawings.Assembly.Log
{
    /// <summary>
    /// The entries of the assembly error report
    /// </summary>
    public static class AssemblyErrorLoger
    {
        public static List<(ReportItemType Type, ElementId ElementId, string Message)> Items { get; } = new();

        public static void Log(ReportItemType type, Element element, string message)
        {
            // A null element is stored with a null ElementId.
            Items.Add((type, element?.Id, message));
        }
    }
}
