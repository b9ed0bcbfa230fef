/*
 * Lists the framing member roles, each with a display name in its Description attribute; INVALID,
 * listed first, is the enum's default value.
 */
using System.ComponentModel;

namespace DrareRa.Revit.FramingExtensions4D.Classes.Mark
{
  public enum StudType
  {
    [Description("Invalid")]
    INVALID,
    /// <summary>
    /// BottomStud and TopStud are described as plates, not studs.
    /// </summary>
    [Description("Bottom Plate")]
    BottomStud,
    [Description("Top Plate")]
    TopStud,
    [Description("Vertical Stud")]
    VerticalStud,
    [Description("Nogging")]
    NoggingStud,
    [Description("Header")]
    HeaderStud,
    [Description("Top Support Header")]
    TopSupportHeaderStud,
    [Description("King Stud")]
    KingStud,
    [Description("Sill")]
    SillStud,
    [Description("Trimmer Stud")]
    TrimmerStud,
    [Description("Top Trimmer Stud")]
    TopTrimmerStud,
    [Description("Bottom Trimmer Stud")]
    BottomTrimmerStud,
    [Description("Top Cripple Stud")]
    TopCrippleStud,
    [Description("Bottom Cripple Stud")]
    BottomCripleStud
  }
}
