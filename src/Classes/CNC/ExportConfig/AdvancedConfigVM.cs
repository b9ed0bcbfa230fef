/*
 * Declares the AdvancedConfigVM type, which holds no members or behavior.
 */
namespace DrareRa.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
  public class AdvancedConfigVM
  {
  }
}
