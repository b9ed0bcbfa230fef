/*
 * Defines the sheathing dimensions tab, whose TAG equals its base image name, with an Ac.Mui
 * localized caption and images from the SheatingDimensions folder.
 */
using Ac.Mui;

namespace DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
  /// <summary>
  /// Provider for the Sheating Dimensions Tab
  /// </summary>
  public class SheatingDimensionsTabProvider : MouseMoveChangeImageTabBase
  {
    public SheatingDimensionsTabProvider()
    {
      TAG = "SheathingDimensionsTree_Tab1";
      DisplayName = Localization.GetString("globalCaptionSheatingDimensions");
      BaseImagePath = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheatingDimensions\\";
      BaseImageName = "SheathingDimensionsTree_Tab1";
      // Yields SheathingDimensionsTree_Tab1_2D.png and SheathingDimensionsTree_Tab1_3D.png as the
      // resting images.
      SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {

    }

  }
}
