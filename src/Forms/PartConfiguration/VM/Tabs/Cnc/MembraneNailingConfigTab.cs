/*
 * Defines the membrane nailing tab with a fixed TAG, a localized caption with a default text, and
 * MembraneNailing_Tab images from the CNC folder.
 */
using DrareRa.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using DrareRa.Revit.FramingExtensions4D.Classes.Utils;

namespace DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
  /// <summary>
  /// Membrane Nailing Config Tab
  /// </summary>
  public class MembraneNailingConfigTab : MouseMoveChangeImageTabBase
  {
    public MembraneNailingConfigTab()
    {
      TAG = "MembraneNailingConfigTab";
      DisplayName = FramingLocalizationUtils.GetString("globalCaptionMembraneNailing", "Membrane Nailing");
      BaseImagePath = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
      BaseImageName = "MembraneNailing_Tab";
      // Produces MembraneNailing_Tab_2D.png as the inner image and MembraneNailing_Tab_3D.png as
      // the outer image.
      SetDefaultImages();
    }

    public void RefreshTabImages(AdvancedConfigVM settings)
    {
    }
  }
}
