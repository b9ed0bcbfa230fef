/*
 * Defines the special layout tab for split settings, with the SplitSettingsTab TAG, a localized
 * caption with a default text and the outer layout images Sheathing_LayoutTree_Tab2.
 */
using DrareRa.Revit.FramingExtensions4D.Classes.Utils;

namespace DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared
{
  /// <summary>
  /// Provider for the SpecialLayout Tab
  /// </summary>
  public class SplitSettingsTabProvider : MouseMoveChangeImageTabBase
  {
    public SplitSettingsTabProvider()
    {
      TAG = "SplitSettingsTab";
      DisplayName = FramingLocalizationUtils.GetString("globalCaptionSpecialLayout", "Special Layout");
      BaseImagePath = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
      // The outer layout, mark, offset and division profile tabs use this same image name.
      BaseImageName = "Sheathing_LayoutTree_Tab2";
      SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
      
    }
  }
}
