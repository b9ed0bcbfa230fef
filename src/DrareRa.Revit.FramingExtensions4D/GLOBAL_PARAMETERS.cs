namespace DrareRa.Revit.FramingExtensions4D
{
  /// <summary>
  /// Parameters of the running tool
  /// </summary>
  public static class GLOBAL_PARAMETERS
  {
    /// <summary>
    /// Mutable static field shared by the whole process; starts false.
    /// </summary>
    public static bool IsTruss;

    public static string CONF_PREFIX = "Wood";
  }
}
