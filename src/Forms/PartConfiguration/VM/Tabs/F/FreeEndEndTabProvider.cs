/*
 * Defines the free end-to-end connection tab for sheathing. Its caption comes from Ac.Mui
 * Localization with no default text, and it shows EndConnectionTree_Tab4 images from the
 * Free-End-Outer folder.
 */
using Ac.Mui;

namespace DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
  /// <summary>
  /// Provider for the Free End End tab
  /// </summary>
  public class FreeEndEndTabProvider : MouseMoveChangeImageTabBase
  {
    public FreeEndEndTabProvider()
    {
      // All three end connection tabs share this TAG.
      TAG = "PartEndConnectionSettingsTab";
      DisplayName = Localization.GetString("globalCaptionFreeEndEndConnectionSheathing");
      BaseImagePath = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Free-End-Outer\\";
      BaseImageName = "EndConnectionTree_Tab4";
      SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
      
    }
  }
}
