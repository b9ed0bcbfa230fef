/*
 * Gives the display name of a stud type from EnumHellper.GetDescription.
 */
using Autodesk.Revit.DB.Structure;
using DrareRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using DrareRa.Revit.FramingExtensions4D.Classes.Utils;

namespace DrareRa.Revit.FramingExtensions4D.Classes.Mark
{
  public static class StudTypeUtilities
  {
    /// <summary>
    /// The display name of the stud type
    /// </summary>
    public static string GetEnumName(StudType studType, ConfigurationType configurationType, StructuralMaterialType materialType, string tabTag)
    {
      // The configuration type, material type and tab tag do not affect the result; only the stud
      // type is used.
      return EnumHellper.GetDescription(studType);
    }
  }
}
