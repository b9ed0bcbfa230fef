/*
 * Defines the exterior sheathing nailing tab, whose tab and group box captions come from the
 * caller. Each pair of arguments is a localization key and a default text, passed on to
 * FramingLocalizationUtils.GetString.
 */
using DrareRa.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using DrareRa.Revit.FramingExtensions4D.Classes.Utils;

namespace DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
  /// <summary>
  /// Exterior Sheating Nailing Tab
  /// </summary>
  public class ExteriorSheatingNailingTab : MouseMoveChangeImageTabBase
  {
    /// <inheritdoc />
    public ExteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
    {
      TAG = "ExteriorSheatingNailingTab";
      DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
      GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);
      BaseImagePath = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
      // CncNailingTab and InteriorSheatingNailingTab use the same CNC_Nailing_Tab1 images, so only
      // the TAG and the captions tell these tabs apart.
      BaseImageName = "CNC_Nailing_Tab1";
      SetDefaultImages();
    }

    public void RefreshTabImages(AdvancedConfigVM settings)
    {
    }
  }
}
