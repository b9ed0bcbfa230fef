/*
 * Defines the L-connection tab for outer-corner inner sheathing, with the shared connection TAG,
 * an Ac.Mui localized caption, LConnectionTree_Tab1 images and a stored IsModification flag.
 */
using Ac.Mui;

namespace DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
  /// <summary>
  /// Provider for the outter corner inner tab
  /// </summary>
  public class LOutterCornerInnerTabProvider : MouseMoveChangeImageTabBase
  {
    public LOutterCornerInnerTabProvider()
    {
      TAG = "PartConnectionSettingsWithSecondaryTab";
      DisplayName = Localization.GetString("globalCaptionOuterInnerSheating");
      BaseImagePath = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Outer-Corner-Inner-Sheating\\";
      BaseImageName = "LConnectionTree_Tab1";
      // Sets both tab images to their defaults; hovering a group caption later swaps them through
      // the base class commands.
      SetDefaultImages();
    }

    /// <summary>
    /// Gets or sets is modification
    /// </summary>
    public bool IsModification { get; set; }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
      
    }
  }
}
