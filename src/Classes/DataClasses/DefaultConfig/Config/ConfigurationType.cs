/*
 * Lists the configuration kinds; only NONE carries a Description attribute, reading "None".
 */
using System.ComponentModel;

namespace DrareRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config
{
  public enum ConfigurationType
  {
    [Description("None")]
    NONE,
    Wood,
    WoodLog,
    Siding,
    VerticalSiding,
    Batting
  }
}
