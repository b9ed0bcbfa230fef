namespace DrareRa.CommonControls.Services
{
  /// <summary>
  /// Gives the active location of the locations file of a repository directory
  /// </summary>
  public class ConfigurePathsController
  {
    private string _directoryPath;

    public static ConfigurePathsController Create()
    {
      return new ConfigurePathsController();
    }

    public ConfigurePathsController SetDirectoryPath(string directoryPath)
    {
      _directoryPath = directoryPath;
      return this;
    }

    public string GetActiveLocation()
    {
      // No initial path is given, so where no file exists this writes one and returns a null
      // active location.
      return new ConfigurationLocationsProvider(_directoryPath, null).Load().ActiveLocation;
    }
  }
}
