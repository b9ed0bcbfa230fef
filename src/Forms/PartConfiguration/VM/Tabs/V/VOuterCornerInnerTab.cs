/*
 * Defines the V-connection tab for outer-corner inner sheathing, with the shared connection TAG,
 * an Ac.Mui localized caption, LConnectionTree_Tab1 images and a stored IsModification flag.
 */
using DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;
using DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using Ac.Mui;

namespace DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
  /// <summary>
  /// Provider for the V Outer-Inner tab
  /// </summary>
  public class VOuterCornerInnerTab : MouseMoveChangeImageTabBase
  {
    public VOuterCornerInnerTab()
    {
      TAG = "PartConnectionSettingsWithSecondaryTab";
      DisplayName = Localization.GetString("globalCaptionOuterInnerSheating");
      // When the path is not remapped for steel or floor, the inner image is
      // LConnectionTree_Tab1_2D.png in the V Outer-Corner-Inner-Sheating folder.
      BaseImagePath = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Outer-Corner-Inner-Sheating\\";
      BaseImageName = "LConnectionTree_Tab1";
      SetDefaultImages();
    }

    /// <summary>
    /// Gets or sets is modification
    /// </summary>
    public bool IsModification { get; set; }
  }
}
