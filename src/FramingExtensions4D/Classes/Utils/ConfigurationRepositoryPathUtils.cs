/*
 * Resolves the folders that hold framing, shop-drawing, dimensioning and selection-filter
 * configuration files, and lets the user pick a repository location through a path dialog. There
 * are two base folders. One is a fixed folder under the user's application data, created whenever
 * it is asked for. The other is a main tool folder that may come from stored path settings and
 * falls back to the fixed one. Each configuration subfolder is built by combining names onto the
 * main tool folder, and GLOBAL_PARAMETERS.IsTruss chooses the layout on every call.
 */
using System;
using System.IO;
using DrareRa.CommonControls.UI.RepositoriesUI.RepositoryPath.View;
using DrareRa.Revit.FramingConfigSettings;
using DrareRa.Utilities;
using DrareRa.Utilities.AppDomainUtils;
using ApplicationData = DrareRa.Utilities.AppDomainUtils.ApplicationData;

namespace DrareRa.Revit.FramingExtensions4D.Classes.Utils;

public static class ConfigurationRepositoryPathUtils
{
    /// <summary>
    /// Sets up the same dialog as ConfigurePath but never shows it. It loads the dock settings
    /// provider and returns true only when at least one config is found. A null argument falls back
    /// to the stored app-domain value, or an empty string if none is stored.
    /// </summary>
    public static bool CreateDefaultConfigurationFilesLocationUserSettingsPathXml(string configDirectoryPath = null)
    {
        configDirectoryPath = configDirectoryPath ?? ConfigAppDomain.GetValue(@"PelreLiaRevitBidExtentionsG36.SpecialFolderForUserSpecificFiles", "");
        var pathToCommonToolFolderNotChanging = GetPathToCommonToolFolderNotChanging();
        var gIsOk = new ConfigurePathsShower()
            .SetRepositoryDirectory(configDirectoryPath)
            .SetInitialPersonalPath(pathToCommonToolFolderNotChanging)
            .CreateDockSettingsProvider()
            .Load().Configs.Count>0;
        return gIsOk;
    }
    public static bool ConfigurePath(string formTitle, string formSubtitle = null, string configDirectoryPath = null)
    {
        configDirectoryPath = configDirectoryPath ?? ConfigAppDomain.GetValue(@"PelreLiaRevitBidExtentionsG36.SpecialFolderForUserSpecificFiles", "");
        var pathToCommonToolFolderNotChanging = GetPathToCommonToolFolderNotChanging();

        var gIsOk = new ConfigurePathsShower()
            .SetTitle(formTitle)
            .SetMainOuterGroupBoxHeader(formSubtitle ?? Ac.Mui.Localization.GetString("labelSelectWhereToStoreFramingConfigFiles"))
            .SetRepositoryDirectory(configDirectoryPath)
            .SetInitialPersonalPath(pathToCommonToolFolderNotChanging)
            .ShowDialog();
        // Only a positive dialog result leads on to storing a window path.
        if (gIsOk)
        {
            // The controller is pointed at the same directory the dialog used, so it reports the
            // location just chosen. The "Tool Settings" subfolder of that location is stored only
            // if the location exists; the method still returns the dialog result either way.
            var activeLocation = CommonControls.Services.ConfigurePathsController.Create().SetDirectoryPath(configDirectoryPath)
                .GetActiveLocation();
            if (InputOutputUtilities.DirectoryExists(activeLocation))
            {
                var path = Path.Combine(activeLocation, @"Tool Settings");
                ConfigAppDomain.SetValue(@"PelreLiaRevitBidExtentionsG36.SpecialFolderForUserSpecificFiles.Window",
                    path);
            }
        }

        return gIsOk;
    }

    public static string GetPathToCommonToolFolderNotChanging()
    {
        string framingFolderData;

        // In the truss case the folder comes from the application data tool folder. Otherwise it
        // is built as the roaming application data folder, then the tool name folder, then the
        // common setting folder name.
        if (GLOBAL_PARAMETERS.IsTruss)
        {
            framingFolderData = ApplicationData.GetApplicationDataAndToolFolder();

        }
        else
        {
            var revit = ApplicationData.GetFolderNameInFolder(ApplicationData.GetToolNameFolderName(),
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
            framingFolderData = ApplicationData.GetFolderNameInFolder(GLOBAL_STATE.CommonSettingFolderName, revit);
        }

        // The folder is created if missing, so callers always get an existing path; any error from
        // creating it is not caught here.
        if (!Directory.Exists(framingFolderData)) Directory.CreateDirectory(framingFolderData);
        return framingFolderData;
    }

    public static string GetFramingToolsMainToolFolder()
    {
        if (GLOBAL_PARAMETERS.IsTruss)
        {
            var pathToFramintConfigFiles = GetPathToCommonToolFolderNotChanging();
            if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
                pathToFramintConfigFiles =
                    Path.Combine(pathToFramintConfigFiles,
                        ConfigAppDomain.GetValue(@"ApplicationData_SubProductG36CLT", ""));
            return pathToFramintConfigFiles;
        }
        else
        {
            // When the old path settings hold no path, the fixed folder is used and written back,
            // so later calls read it from the settings.
            var configsPaths = FramingConfigurationPathConfigUtils.GetPathSettingsOld();
            var pathToFramintConfigFiles = configsPaths.GetPath();
            if (pathToFramintConfigFiles == null)
            {
                pathToFramintConfigFiles = GetPathToCommonToolFolderNotChanging();
                FramingConfigurationPathConfigUtils.SetPath(configsPaths, pathToFramintConfigFiles);
            }

            if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
            {
                // In the CLT or smart documentation case, the path from the current settings
                // replaces the one read above before the sub-product folder name is appended.
                pathToFramintConfigFiles = FramingConfigurationPathConfigUtils.GetPathSettings();
                pathToFramintConfigFiles = Path.Combine(pathToFramintConfigFiles,
                    ConfigAppDomain.GetValue(@"ApplicationData_SubProductG36CLT", ""));
            }

            return pathToFramintConfigFiles;
        }
    }

    public static string GetPathToFramingConfigurations()
    {
        return Path.Combine(GetPathToFramingConfigurationsMainFolder(), GLOBAL_PARAMETERS.CONF_PREFIX);
    }

    private static string GetPathToFramingConfigurationsMainFolder()
    {
        return Path.Combine(GetPathToCommonToolFolder(), @"Framing Configurations");
    }

    /// <summary>
    /// Yields the main tool folder, then "Shop Drawing Configurations" twice, then CONF_PREFIX.
    /// Like the other path builders, it only combines names and creates no directory.
    /// </summary>
    public static string GetPathToShopDrawingConfigurationsMainFolder()
    {
        return Path.Combine(Path.Combine(Path.Combine(GetPathToCommonToolFolder(), @"Shop Drawing Configurations"),
            @"Shop Drawing Configurations"), GLOBAL_PARAMETERS.CONF_PREFIX);
    }

    public static string GetPathToFrameDimensioningConfigurationsMainFolder()
    {
        return Path.Combine(Path.Combine(Path.Combine(GetPathToCommonToolFolder(), @"Shop Drawing Configurations"),
            @"Dimensioning Configurations"), GLOBAL_PARAMETERS.CONF_PREFIX);
    }

    public static string GetOrCreatePathToSelectionFiltersConfigurations()
    {
        var pathToSelectionFiltersConfigurations =
            Path.Combine(GetPathToCommonToolFolder(), "Selection Filters Configurations");
        // CreateDirectory does nothing if the folder already exists. On any failure an empty
        // string is returned instead of an exception, so callers must check for it.
        try
        {
            Directory.CreateDirectory(pathToSelectionFiltersConfigurations);
        }
        catch (Exception)
        {
            pathToSelectionFiltersConfigurations = string.Empty;
        }

        return pathToSelectionFiltersConfigurations;
    }

    public static string GetPathToCommonToolFolder()
    {
        return GetFramingToolsMainToolFolder();
    }

    public static void DeleteDefaultFramingConfigurationsFolder()
    {
        try
        {
            // Removes the fixed folder and everything inside it, ignoring any error, including a
            // folder that is already missing. The next call to
            // GetPathToCommonToolFolderNotChanging recreates it empty.
            Directory.Delete(GetPathToCommonToolFolderNotChanging(), true);
        }
        catch
        {
        }
    }
}
