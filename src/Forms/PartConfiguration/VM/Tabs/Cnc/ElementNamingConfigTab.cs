/*
 * Defines an element identification tab that has the same TAG, caption and images as
 * ElementIdNameConfigTab; the two differ in the view-model type their RefreshTabImages takes.
 */
using DrareRa.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using DrareRa.Revit.FramingExtensions4D.Classes.Utils;

namespace DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
  /// <summary>
  /// Element Naming configuration tab
  /// </summary>
  public class ElementNamingConfigTab : MouseMoveChangeImageTabBase
  {
    /// <inheritdoc />
    public ElementNamingConfigTab()
    {
      // This TAG string is the same one ElementIdNameConfigTab uses.
      TAG = "ElementIdNameConfigTab";
      DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");
      BaseImagePath = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
      BaseImageName = "CNC_Mark_Tab";
      // Yields CNC_Mark_Tab_2D.png and CNC_Mark_Tab_3D.png under the folder that GetBaseImagePath
      // resolves.
      SetDefaultImages();
    }

    public void RefreshTabImages(AdvancedConfigVM settings)
    {
    }
  }
}
