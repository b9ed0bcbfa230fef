/*
 * Defines the L-connection tab for outer-corner outer sheathing, with the shared connection TAG,
 * an Ac.Mui localized caption, LConnectionTree_Tab3 images and a plain IsModification flag.
 */
using Ac.Mui;

namespace DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
  /// <summary>
  /// Provider for the L OuterOuter tab
  /// </summary>
  public class LOuterCornerOuterTabProvider : MouseMoveChangeImageTabBase
  {
    public LOuterCornerOuterTabProvider()
    {
      TAG = "PartConnectionSettingsWithSecondaryTab";
      DisplayName = Localization.GetString("globalCaptionOuterOutterSheating");
      BaseImagePath = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Outer-Corner-Outer-Sheating\\";
      // When the path is not remapped, this gives LConnectionTree_Tab3_2D.png and
      // LConnectionTree_Tab3_3D.png in the Outer-Corner-Outer-Sheating folder.
      BaseImageName = "LConnectionTree_Tab3";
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
