/*
 * Defines the V-connection tab for outer-corner outer sheathing, with the shared connection TAG,
 * an Ac.Mui localized caption, LConnectionTree_Tab3 images from the V folder and an IsModification
 * flag.
 */
using DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;
using DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using Ac.Mui;

namespace DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
  /// <summary>
  /// Provider for the V OuterOuter tab
  /// </summary>
  public class VOuterCornerOuterTab : MouseMoveChangeImageTabBase
  {
    public VOuterCornerOuterTab()
    {
      TAG = "PartConnectionSettingsWithSecondaryTab";
      DisplayName = Localization.GetString("globalCaptionOuterOutterSheating");
      BaseImagePath = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Outer-Corner-Outer-Sheating\\";
      BaseImageName = "LConnectionTree_Tab3";
      // Called last, after the folder and name are set, because the base class reads both to build
      // the 2D and 3D paths.
      SetDefaultImages();
    }

    /// <summary>
    /// Gets or sets is modification
    /// </summary>
    public bool IsModification { get; set; }
  }
}
