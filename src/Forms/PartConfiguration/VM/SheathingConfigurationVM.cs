/*
 * Declares a view model class with no members or behavior.
 */
namespace DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
  public class SheathingConfigurationVM
  {
  }
}
