/*
 * Defines the V-connection tab for inner-corner inner sheathing. It reuses the L image name
 * LConnectionTree_Tab2 but reads it from the V folder, and it carries a stored IsModification
 * flag.
 */
using DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;
using DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using Ac.Mui;

namespace DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
  /// <summary>
  /// Provider for the V Inner-Inner tab
  /// </summary>
  public class VInnerCornerInnerTab : MouseMoveChangeImageTabBase
  {
    public VInnerCornerInnerTab()
    {
      TAG = "PartConnectionSettingsWithSecondaryTab";
      DisplayName = Localization.GetString("globalCaptionInnerInnerSheating");
      // The file names match those of the L tabs, so only this folder separates the V pictures
      // from the L ones.
      BaseImagePath = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Inner-Corner-Inner-Sheating\\";
      BaseImageName = "LConnectionTree_Tab2";
      SetDefaultImages();
    }


    /// <summary>
    /// Gets or sets is modification
    /// </summary>
    public bool IsModification { get; set; }
  }
}
