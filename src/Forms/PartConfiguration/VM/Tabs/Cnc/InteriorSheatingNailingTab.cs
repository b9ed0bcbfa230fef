/*
 * Defines the interior sheathing nailing tab. The caller supplies a localization key and a default
 * text for both the tab caption and the group box caption, so the same class can carry different
 * labels wherever it is used.
 */
using DrareRa.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using DrareRa.Revit.FramingExtensions4D.Classes.Utils;

namespace DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
  /// <summary>
  /// Interior Sheating Nailing Tab
  /// </summary>
  public class InteriorSheatingNailingTab : MouseMoveChangeImageTabBase
  {
    /// <inheritdoc />
    public InteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode,
      string groupBoxNameDefault)
    {
      // The TAG differs from the exterior tab, while the images set below are the same
      // CNC_Nailing_Tab1 set.
      TAG = "InteriorSheatingNailingTab";
      DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
      GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);
      
      BaseImagePath = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
      BaseImageName = "CNC_Nailing_Tab1";
      SetDefaultImages();
    }

    public void RefreshTabImages(AdvancedConfigVM settings)
    {
    }
  }
}
