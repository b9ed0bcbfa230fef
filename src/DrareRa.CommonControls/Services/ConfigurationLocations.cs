using System.Collections.Generic;

namespace DrareRa.CommonControls.Services
{
  /// <summary>
  /// The locations file: the known locations of the configuration files and the active one
  /// </summary>
  public class ConfigurationLocations
  {
    /// <summary>
    /// Starts empty, so a new file lists no locations until one is added.
    /// </summary>
    public List<string> Configs { get; set; } = new();

    public string ActiveLocation { get; set; }
  }
}
