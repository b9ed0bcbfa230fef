/*
 * Defines the start/end connection tab for outer sheathing, with an Ac.Mui localized caption and
 * EndConnectionTree_Tab2 images from the Start-End-Connection-Outer folder.
 */
using Ac.Mui;

namespace DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
  /// <summary>
  /// Provider for the Free End Start tab
  /// </summary>
  public class FreeStartEndOuter : MouseMoveChangeImageTabBase
  {
    public FreeStartEndOuter()
    {
      TAG = "PartEndConnectionSettingsTab";
      DisplayName = Localization.GetString("globalCaptionStartEndConnectionOuterSheathing");
      BaseImagePath = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Start-End-Connection-Outer\\";
      BaseImageName = "EndConnectionTree_Tab2";
      // Builds the default 2D and 3D paths from the folder and name just set.
      SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
      
    }
  }
}
