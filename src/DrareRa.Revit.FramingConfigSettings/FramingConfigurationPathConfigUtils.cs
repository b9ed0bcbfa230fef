/*
 * Keeps the framing configuration path in an XML file in the tool's application data folder.
 */
using DrareRa.Utilities.AppDomainUtils;

namespace DrareRa.Revit.FramingConfigSettings
{
  /// <summary>
  /// Reads and saves the framing configuration path setting in the tool's application data folder
  /// </summary>
  public static class FramingConfigurationPathConfigUtils
  {
    private const string SettingFileName = "FramingConfigurationPath.xml";

    public static FramingConfigurationPathSetting GetPathSettingsOld()
    {
      // When DeserializeXml gives null or another type, a new setting with a null Path is used.
      return ApplicationData.DeserializeXml(typeof(FramingConfigurationPathSetting), SettingFileName) as FramingConfigurationPathSetting
             ?? new FramingConfigurationPathSetting();
    }

    public static void SetPath(FramingConfigurationPathSetting setting, string path)
    {
      setting.Path = path;
      // The path is set on the given object first, then the whole object is written.
      ApplicationData.SerializeXml(setting, SettingFileName);
    }

    public static string GetPathSettings()
    {
      return GetPathSettingsOld().GetPath();
    }
  }
}
