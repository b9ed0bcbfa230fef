/*
 * Defines the T-connection tab for inner sheathing, with the shared connection TAG, a localized
 * caption, TConnectionTree_Tab1 images from the T folder and a stored IsModification flag.
 */
using Ac.Mui;

namespace DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
  /// <summary>
  /// TConnection Tab Provider
  /// </summary>
  public class ConnectionTabProvider : MouseMoveChangeImageTabBase
  {
    public ConnectionTabProvider()
    {
      TAG = "PartConnectionSettingsWithSecondaryTab";
      // Calls the fully qualified Ac.Mui Localization with the key alone and no default text.
      DisplayName = Ac.Mui.Localization.GetString("globalCaptionTConnectionInnerSheating");
      BaseImagePath = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\T\\";
      BaseImageName = "TConnectionTree_Tab1";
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
