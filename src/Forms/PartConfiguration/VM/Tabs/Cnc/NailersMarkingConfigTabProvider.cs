/*
 * Defines the position marking tab for nailers, with a fixed TAG, a localized caption and
 * NailersMarking_Tab images from the CNC folder, and with no group box caption.
 */
using DrareRa.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using DrareRa.Revit.FramingExtensions4D.Classes.Utils;

namespace DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
  /// <summary>
  /// Advance mark naming configuration tab
  /// </summary>
  public class NailersMarkingConfigTabProvider : MouseMoveChangeImageTabBase
  {
    public NailersMarkingConfigTabProvider()
    {
      TAG = "NailersMarkingConfigTab";
      DisplayName = FramingLocalizationUtils.GetString("globalCaptionNailersMarking", "Position Marking");
      BaseImagePath = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
      BaseImageName = "NailersMarking_Tab";
      // Must come after the two image assignments; if it ran earlier, the paths would be built
      // from the empty field defaults.
      SetDefaultImages();
    }

    public void RefreshTabImages(AdvancedConfigVM settings)
    {
    }
  }
}
