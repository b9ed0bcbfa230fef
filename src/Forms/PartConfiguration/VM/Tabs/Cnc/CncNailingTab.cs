/*
 * Sets up the CNC nailing tab. It has a fixed TAG, uses the same localized caption for both the
 * tab and the group box, and sets the CNC image folder and base name from which SetDefaultImages
 * builds the 2D and 3D picture paths.
 */
using DrareRa.Revit.FramingExtensions4D.Classes.Utils;

namespace DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
  /// <summary>
  /// CNC Nailing Tab
  /// </summary>
  public class CncNailingTab : MouseMoveChangeImageTabBase
  {
    /// <inheritdoc />
    public CncNailingTab()
    {
      TAG = "CncNailingTab";
      DisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing", "");
      GroupBoxDisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing", "");
      BaseImagePath = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
      BaseImageName = "CNC_Nailing_Tab1";
      SetDefaultImages();
    }
  }
}
