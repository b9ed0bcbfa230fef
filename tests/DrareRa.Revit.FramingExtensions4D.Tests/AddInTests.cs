/*
 * Starts and stops the add-in against a fresh application object and checks each side effect of
 * startup. These are the library path entry, the created library folder, the product values in the
 * app domain, the user settings file in the tool folder and the active location it names. Shutdown
 * must then leave no library paths. Every expected path is built from ProcessState.AppData.
 */
using System.IO;
using Autodesk.Revit.UI;
using DrareRa.CommonControls.Services;
using DrareRa.Revit.FramingExtensions4D.AddIn;
using DrareRa.Revit.FramingExtensions4D.Classes.Utils;
using DrareRa.Utilities.AppDomainUtils;
using Xunit;

namespace DrareRa.Revit.FramingExtensions4D.Tests
{
    public class AddInTests : ProcessStateTests
    {
        [Fact]
        public void StartupSetsTheLibraryPathTheProductAndTheUserFilesFolderAndShutdownRemovesThePath()
        {
            var application = new UIControlledApplication();
            var addIn = new FramingExtensionsApplication();
            var toolFolder = Path.Combine(ProcessState.AppData, "Tools4Revit", "FramingExtensions4D");
            var library = Path.Combine(toolFolder, "Library");

            Assert.Equal(Result.Succeeded, addIn.OnStartup(application));
            // The key is the tool name with a T4B prefix, the same form LibraryPathTests checks.
            Assert.Equal(library, application.ControlledApplication.GetLibraryPaths()["T4B FramingExtensions4D"]);
            Assert.True(Directory.Exists(library));
            Assert.Equal(library, ConfigAppDomain.GetComponentLibaryPath());
            Assert.Equal(("Tools4Revit", "FramingExtensions4D"), (ConfigAppDomain.GetValue("ApplicationData_ProductG36", ""), ConfigAppDomain.GetValue("ApplicationData_SubProductG36", "")));
            Assert.True(ConfigurationRepositoryPathUtils.CreateDefaultConfigurationFilesLocationUserSettingsPathXml());
            Assert.True(File.Exists(Path.Combine(toolFolder, "ConfigurationFilesLocationUserSettings.xml")));
            // Checks that the file was not also written under the current working directory.
            Assert.False(File.Exists("ConfigurationFilesLocationUserSettings.xml"));
            // The active location read back from the tool folder must be the common tool folder.
            Assert.Equal(ConfigurationRepositoryPathUtils.GetPathToCommonToolFolderNotChanging(), ConfigurePathsController.Create().SetDirectoryPath(toolFolder).GetActiveLocation());

            Assert.Equal(Result.Succeeded, addIn.OnShutdown(application));
            Assert.Empty(application.ControlledApplication.GetLibraryPaths());
        }
    }
}
