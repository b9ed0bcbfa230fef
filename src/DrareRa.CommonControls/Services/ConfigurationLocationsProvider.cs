using System.IO;
using DrareRa.Utilities.SerializationUtils;

namespace DrareRa.CommonControls.Services
{
  /// <summary>
  /// Reads and saves the locations file of a repository directory
  /// </summary>
  public class ConfigurationLocationsProvider
  {
    private const string FileName = "ConfigurationFilesLocationUserSettings.xml";
    private readonly string _filePath;
    private readonly string _initialPersonalPath;

    public ConfigurationLocationsProvider(string repositoryDirectory, string initialPersonalPath)
    {
      // Fixed file name in the repository directory, so every provider for that directory shares
      // one file.
      _filePath = Path.Combine(repositoryDirectory, FileName);
      _initialPersonalPath = initialPersonalPath;
    }

    /// <summary>
    /// Reads the locations file, writing a default one with the initial personal path where none exists
    /// </summary>
    public ConfigurationLocations Load()
    {
      if (File.Exists(_filePath))
        return (ConfigurationLocations)Serializer.DeserializeXml(typeof(ConfigurationLocations), _filePath, false, false);

      var locations = new ConfigurationLocations { ActiveLocation = _initialPersonalPath };
      // With a null initial path the active location is null and the list stays empty, yet the
      // file is still written.
      if (_initialPersonalPath != null)
        locations.Configs.Add(_initialPersonalPath);
      // Saved before returning, so the next Load reads this file instead of building defaults
      // again.
      Save(locations);
      return locations;
    }

    public void Save(ConfigurationLocations locations)
    {
      Serializer.SerializeXml(locations, _filePath);
    }
  }
}
