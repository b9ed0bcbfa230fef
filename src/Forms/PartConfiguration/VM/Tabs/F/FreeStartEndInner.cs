/*
 * Defines the start/end connection tab for inner sheathing, with a caption from Ac.Mui
 * Localization and EndConnectionTree_Tab1 images from the Start-End-Connection-Inner folder.
 */
using Ac.Mui;

namespace DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
  /// <summary>
  /// Provider for the Free End Start tab
  /// </summary>
  public class FreeStartEndInner : MouseMoveChangeImageTabBase
  {
    public FreeStartEndInner()
    {
      TAG = "PartEndConnectionSettingsTab";
      DisplayName = Localization.GetString("globalCaptionStartEndConnectionInnerSheathing");
      BaseImagePath = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Start-End-Connection-Inner\\";
      // Each end connection tab has its own folder and tab number, so their pictures differ even
      // though the TAG is the same.
      BaseImageName = "EndConnectionTree_Tab1";
      SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
      
    }
  }
}
