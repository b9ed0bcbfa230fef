/*
 * Holds static, mutable state for the frame host and material, defaulting to a wood wall frame,
 * with helpers that read the current values on each call.
 */
using Autodesk.Revit.DB.Structure;
using DrareRa.Revit.FramingExtensions4D.Classes.DataClasses;

namespace DrareRa.Revit.FramingExtensions4D
{
  /// <summary>
  /// State of the running tool: its frame host and its material
  /// </summary>
  public static class GLOBAL_STATE
  {
    /// <summary>
    /// Any code may assign these fields; the helpers below see the change at once.
    /// </summary>
    public static FrameHostType FRAME_HOST_TYPE = FrameHostType.WallFrame;

    public static StructuralMaterialType MATERIAL_TYPE = StructuralMaterialType.Wood;

    public static string CommonSettingFolderName = "Framing";

    public static bool IsSteelTool()
    {
      return MATERIAL_TYPE == StructuralMaterialType.Steel;
    }

    public static bool IsConcreteTool()
    {
      return MATERIAL_TYPE == StructuralMaterialType.Concrete;
    }

    public static bool IsRoof()
    {
      return FRAME_HOST_TYPE == FrameHostType.RoofFrame;
    }

    public static string GetFrameHostString()
    {
      // WallFrame and any other value fall to the default, "Wall".
      switch (FRAME_HOST_TYPE)
      {
        case FrameHostType.FloorFrame:
          return "Floor";
        case FrameHostType.RoofFrame:
          return "Roof";
        default:
          return "Wall";
      }
    }
  }
}
