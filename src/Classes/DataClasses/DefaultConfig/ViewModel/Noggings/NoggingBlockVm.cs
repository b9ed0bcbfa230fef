/*
 * Holds the pane data of a nogging block and the number suffix that follows its name, shown from
 * the second block on.
 */
using DrareRa.Revit.FramingExtensions4D.Classes.Mark;

namespace DrareRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;

public class NoggingBlockVm : IRuleParameterExtendedProvider
{
    public string TAG { get; set; }
    public string GroupName { get; set; }
    public StudType StudsType { get; set; }
    public string DisplayName { get; set; }
    public int Index { get; set; }

    /// <summary>
    /// Nothing for the first block (index 0), then " 2", " 3" ...
    /// </summary>
    public string GetIndexString()
    {
        // Index 2 gives " 3"; negative indexes also give an empty string.
        return Index < 1 ? "" : " " + (Index + 1);
    }
}
