using DrareRa.CommonControls.UI;

namespace DrareRa.Revit.FramingExtensions4D
{
  /// <summary>
  /// User settings of the running tool
  /// </summary>
  public static class GLOBAL_SETTINGS
  {
    public static bool OPEN_ALL_TREE;

    public static UserProficiencyLevel UserProficiencySmartDimensions = UserProficiencyLevel.Standard;
  }
}
