using DrareRa.Revit.FramingExtensions4D.Classes.Mark;

namespace DrareRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{
  /// <summary>
  /// A pane of rule parameters in a configuration tab
  /// </summary>
  public interface IRuleParameterExtendedProvider
  {
    string TAG { get; }
    string GroupName { get; }
    StudType StudsType { get; }
    /// <summary>
    /// Only DisplayName needs a setter here; implementers may make the others settable too.
    /// </summary>
    string DisplayName { get; set; }
  }
}
