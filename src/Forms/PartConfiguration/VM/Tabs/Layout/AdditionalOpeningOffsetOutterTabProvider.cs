/*
 * Defines the outer sheathing tab for additional opening offsets, with the same TAG as the inner
 * tab, a localized outer sheathing caption and Sheathing_LayoutTree_Tab2 images.
 */
using DrareRa.Revit.FramingExtensions4D.Classes.Utils;

namespace DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
  /// <summary>
  /// Provider for the AdditionOpeningOffset Tab
  /// </summary>
  public class AdditionalOpeningOffsetOutterTabProvider : MouseMoveChangeImageTabBase
  {
    public AdditionalOpeningOffsetOutterTabProvider()
    {
      TAG = "AdditionalOpeningOffsetTab";
      DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating", "");
      BaseImagePath = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
      // Tab2 marks the outer variant; the inner tab uses Sheathing_LayoutTree_Tab1 from the same
      // folder.
      BaseImageName = "Sheathing_LayoutTree_Tab2";
      SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
      
    }
  }
}
