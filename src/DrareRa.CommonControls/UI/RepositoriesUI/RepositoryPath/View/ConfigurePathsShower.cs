/*
 * Builds the location dialog from values given through chained setters, which must be set before
 * ShowDialog reads them. ShowDialog loads the repository's locations file through a
 * ConfigurationLocationsProvider, which writes a default file from the initial personal path when
 * none exists, and opens the dialog on the active location. On OK the entered location becomes
 * active and the file is saved.
 */
using DrareRa.CommonControls.Services;

namespace DrareRa.CommonControls.UI.RepositoriesUI.RepositoryPath.View
{
  /// <summary>
  /// Builds and shows the dialog that picks the location of the configuration files
  /// </summary>
  public class ConfigurePathsShower
  {
    private string _title;
    private string _mainOuterGroupBoxHeader;
    private string _repositoryDirectory;
    private string _initialPersonalPath;

    public ConfigurePathsShower SetTitle(string title)
    {
      _title = title;
      return this;
    }

    public ConfigurePathsShower SetMainOuterGroupBoxHeader(string header)
    {
      _mainOuterGroupBoxHeader = header;
      return this;
    }

    public ConfigurePathsShower SetRepositoryDirectory(string repositoryDirectory)
    {
      _repositoryDirectory = repositoryDirectory;
      return this;
    }

    public ConfigurePathsShower SetInitialPersonalPath(string initialPersonalPath)
    {
      _initialPersonalPath = initialPersonalPath;
      return this;
    }

    public ConfigurationLocationsProvider CreateDockSettingsProvider()
    {
      return new ConfigurationLocationsProvider(_repositoryDirectory, _initialPersonalPath);
    }

    /// <summary>
    /// Shows the dialog; on OK the chosen location is saved as the active one
    /// </summary>
    public bool ShowDialog()
    {
      var provider = CreateDockSettingsProvider();
      var locations = provider.Load();
      var window = new ConfigurePathsWindow(_title, _mainOuterGroupBoxHeader, locations.ActiveLocation);
      // Cancel or close returns false with nothing saved here.
      if (window.ShowDialog() != true)
        return false;

      locations.ActiveLocation = window.Location;
      // A location already in the list is not added a second time.
      if (!locations.Configs.Contains(window.Location))
        locations.Configs.Add(window.Location);
      provider.Save(locations);
      return true;
    }
  }
}
