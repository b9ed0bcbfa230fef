/*
 * Defines the inner sheathing tab for division profiles; it shares the DivisionProfileTab TAG with
 * its outer counterpart and uses Sheathing_LayoutTree_Tab1 images.
 */
using DrareRa.Revit.FramingExtensions4D.Classes.Utils;

namespace DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
  /// <summary>
  /// Provider for the DivisionProfile Tab
  /// </summary>
  public class DivisionProfileInnerTabProvider : MouseMoveChangeImageTabBase
  {
    public DivisionProfileInnerTabProvider()
    {
      TAG = "DivisionProfileTab";
      // The caption names only the inner side; the division profile part appears only in the TAG.
      DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating", "");
      BaseImagePath = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
      BaseImageName = "Sheathing_LayoutTree_Tab1";
      SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
      
    }
  }
}
