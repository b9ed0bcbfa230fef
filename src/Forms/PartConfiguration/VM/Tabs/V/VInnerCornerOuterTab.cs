/*
 * Defines the V-connection tab for inner-corner outer sheathing, with a caption from Ac.Mui
 * Localization, LConnectionTree_Tab4 images from the V folder and an IsModification flag.
 */
using DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;
using DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using Ac.Mui;

namespace DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
  /// <summary>
  /// Provider for the V InnerOuter tab
  /// </summary>
  public class VInnerCornerOuterTab : MouseMoveChangeImageTabBase
  {
    public VInnerCornerOuterTab()
    {
      // The L tabs and the T tab use this same TAG; the V folder and the caption set below tell
      // this tab apart.
      TAG = "PartConnectionSettingsWithSecondaryTab";
      DisplayName = Localization.GetString("globalCaptionInnerOuterSheating");
      BaseImagePath = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Inner-Corner-Outer-Sheating\\";
      BaseImageName = "LConnectionTree_Tab4";
      SetDefaultImages();
    }

    /// <summary>
    /// Gets or sets is modification
    /// </summary>
    public bool IsModification { get; set; }
  }
}
