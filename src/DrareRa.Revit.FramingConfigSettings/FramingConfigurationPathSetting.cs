namespace DrareRa.Revit.FramingConfigSettings
{
  /// <summary>
  /// The saved framing configuration path setting
  /// </summary>
  public class FramingConfigurationPathSetting
  {
    public string Path { get; set; }

    /// <summary>
    /// Returns Path unchanged, null when none was saved.
    /// </summary>
    public string GetPath()
    {
      return Path;
    }
  }
}
