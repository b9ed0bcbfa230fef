/*
 * Defines the L-connection tab for inner-corner outer sheathing, with an Ac.Mui localized caption,
 * LConnectionTree_Tab4 images from the Inner-Corner-Outer-Sheating folder and a stored
 * IsModification flag.
 */
using Ac.Mui;

namespace DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
  /// <summary>
  /// Provider for the L InnerOuter tab
  /// </summary>
  public class LInnerCornerOuterTabProvider : MouseMoveChangeImageTabBase
  {
    public LInnerCornerOuterTabProvider()
    {
      TAG = "PartConnectionSettingsWithSecondaryTab";
      DisplayName = Localization.GetString("globalCaptionInnerOuterSheating");
      BaseImagePath = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Inner-Corner-Outer-Sheating\\";
      // The V inner-corner outer tab uses the same image name, taken from its V folder.
      BaseImageName = "LConnectionTree_Tab4";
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
