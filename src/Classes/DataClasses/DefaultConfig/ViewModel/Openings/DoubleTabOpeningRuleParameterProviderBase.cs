using System.Collections.Generic;
using DrareRa.Revit.FramingExtensions4D.Classes.Mark;
using DrareRa.Revit.FramingExtensions4D.Forms.RP;

namespace DrareRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;

/// <summary>
/// A pane of an opening with two tabs: its rule parameters may hold the panes of the inner tabs
/// </summary>
public class DoubleTabOpeningRuleParameterProviderBase : IRuleParameterExtendedProvider
{
    public string TAG { get; set; }
    public string GroupName { get; set; }
    public StudType StudsType { get; set; }
    public string DisplayName { get; set; }
    /// <summary>
    /// Starts empty, so a pane with no inner tab panes can be enumerated without a null check.
    /// </summary>
    public List<RuleParameterExtended> RuleParameters { get; set; } = new();
}
