/*
 * Defines the L-connection tab for inner-corner inner sheathing, with a caption from Ac.Mui
 * Localization and LConnectionTree_Tab2 images. It adds an IsModification flag that this class
 * only stores.
 */
using DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;
using DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using Ac.Mui;

namespace DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
  /// <summary>
  /// Provider for the L Inner-Inner tab
  /// </summary>
  public class LInnerCornerInnerTabProvider : MouseMoveChangeImageTabBase
  {
    public LInnerCornerInnerTabProvider()
    {
      // All four L tabs, the four V tabs and ConnectionTabProvider share this TAG, so the images
      // and the caption are what tell them apart.
      TAG = "PartConnectionSettingsWithSecondaryTab";
      DisplayName = Localization.GetString("globalCaptionInnerInnerSheating");
      BaseImagePath = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Inner-Corner-Inner-Sheating\\";
      BaseImageName = "LConnectionTree_Tab2";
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
