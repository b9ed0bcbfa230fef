/*
 * Checks where configuration folders resolve for each tool. A framing tool uses
 * Tools4Revit/Framing, the CLT sub-product adds a CLT level, and a truss tool uses its own
 * FramingExtensions4D folder. It also covers the user locations file, deleting the common folder,
 * and the dimensioning window listing XML files from the resolved folder.
 */
using System.IO;
using DrareRa.CommonControls.Services;
using DrareRa.Revit.FramingConfigSettings;
using DrareRa.Revit.FramingExtensions4D.Classes.Utils;
using DrareRa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using DrareRa.Utilities.AppDomainUtils;
using Xunit;

namespace DrareRa.Revit.FramingExtensions4D.Tests
{
    public class ConfigurationPathTests : ProcessStateTests
    {
        /// <summary>
        /// Product folder under the test AppData root, with the tool folders below it.
        /// </summary>
        private static string ProductFolder => Path.Combine(ProcessState.AppData, "Tools4Revit");

        [Fact]
        public void AFramingToolKeepsItsFoldersUnderTheCommonToolFolderAndSavesItsPathSetting()
        {
            var common = Path.Combine(ProductFolder, "Framing");
            // Before any SetPath, the old-style path setting holds no path.
            Assert.Null(FramingConfigurationPathConfigUtils.GetPathSettingsOld().GetPath());

            Assert.Equal(Path.Combine(common, "Framing Configurations", "Wood"), ConfigurationRepositoryPathUtils.GetPathToFramingConfigurations());
            // GetPathSettings returns the common tool folder itself.
            Assert.Equal(common, FramingConfigurationPathConfigUtils.GetPathSettings());
            // Pointing the saved setting at a shared folder moves the shop drawing and
            // dimensioning folders there.
            FramingConfigurationPathConfigUtils.SetPath(FramingConfigurationPathConfigUtils.GetPathSettingsOld(), "/shared/framing");

            // Trace: the shared root, then Shop Drawing Configurations, then the kind of
            // configuration, then the Wood folder.
            Assert.Equal(Path.Combine("/shared/framing", "Shop Drawing Configurations", "Shop Drawing Configurations", "Wood"), ConfigurationRepositoryPathUtils.GetPathToShopDrawingConfigurationsMainFolder());
            Assert.Equal(Path.Combine("/shared/framing", "Shop Drawing Configurations", "Dimensioning Configurations", "Wood"), ConfigurationRepositoryPathUtils.GetPathToFrameDimensioningConfigurationsMainFolder());
        }

        [Fact]
        public void ACltToolAddsItsSubFolder()
        {
            // Both sub-product keys say CLT, so paths gain a CLT level below Framing.
            ConfigAppDomain.SetValue("ApplicationData_SubProductG36", "CLT");
            ConfigAppDomain.SetValue("ApplicationData_SubProductG36CLT", "CLT");

            // The GetOrCreate variant also makes the folder on disk.
            Assert.Equal(Path.Combine(ProductFolder, "Framing", "CLT", "Selection Filters Configurations"), ConfigurationRepositoryPathUtils.GetOrCreatePathToSelectionFiltersConfigurations());
            Assert.True(Directory.Exists(Path.Combine(ProductFolder, "Framing", "CLT", "Selection Filters Configurations")));
        }

        [Fact]
        public void ATrussToolUsesItsOwnToolFolder()
        {
            // Truss mode puts FramingExtensions4D in place of Framing as the tool folder.
            GLOBAL_PARAMETERS.IsTruss = true;

            Assert.Equal(Path.Combine(ProductFolder, "FramingExtensions4D", "Framing Configurations", "Wood"), ConfigurationRepositoryPathUtils.GetPathToFramingConfigurations());
            // In truss mode the old path setting still holds no path.
            Assert.Null(FramingConfigurationPathConfigUtils.GetPathSettingsOld().GetPath());
        }

        [Fact]
        public void TheDefaultLocationsFileIsWrittenOnceAndReadBack()
        {
            var repository = Directory.CreateDirectory(Path.Combine(ProcessState.AppData, "Repository")).FullName;
            var common = ConfigurationRepositoryPathUtils.GetPathToCommonToolFolderNotChanging();

            // Trace: the first call writes the file into the given repository. The second call
            // also returns true and leaves the text unchanged, so an existing file is kept.
            Assert.True(ConfigurationRepositoryPathUtils.CreateDefaultConfigurationFilesLocationUserSettingsPathXml(repository));
            var written = File.ReadAllText(Path.Combine(repository, "ConfigurationFilesLocationUserSettings.xml"));
            Assert.True(ConfigurationRepositoryPathUtils.CreateDefaultConfigurationFilesLocationUserSettingsPathXml(repository));

            // The written file records the common tool folder, which ConfigurePathsController then
            // reports as the active location.
            Assert.Contains(common, written);
            Assert.Equal(written, File.ReadAllText(Path.Combine(repository, "ConfigurationFilesLocationUserSettings.xml")));
            Assert.Equal(common, ConfigurePathsController.Create().SetDirectoryPath(repository).GetActiveLocation());
        }

        [Fact]
        public void DeleteDefaultFramingConfigurationsFolderRemovesTheCommonToolFolder()
        {
            var common = ConfigurationRepositoryPathUtils.GetPathToCommonToolFolderNotChanging();

            // Afterwards the whole common tool folder is gone from disk.
            ConfigurationRepositoryPathUtils.DeleteDefaultFramingConfigurationsFolder();

            Assert.False(Directory.Exists(common));
        }

        [Fact]
        public void TheDimensioningWindowListsTheConfigurationFiles()
        {
            // Creates the resolved dimensioning folder, so Load finds it.
            var folder = Directory.CreateDirectory(ConfigurationRepositoryPathUtils.GetPathToFrameDimensioningConfigurationsMainFolder()).FullName;
            File.WriteAllText(Path.Combine(folder, "Walls.xml"), "<a/>");
            // A file without the xml extension, which Load must skip.
            File.WriteAllText(Path.Combine(folder, "Notes.txt"), "");
            var viewModel = new DimensionConfigurationMainViewModel();
            bool? closed = null;
            viewModel.Close += result => closed = result;

            viewModel.Load();
            viewModel.CloseView(true);

            // Only Walls remains, without its extension, and CloseView(true) reached the Close
            // handler with true.
            Assert.Equal(new[] { "Walls" }, viewModel.Configurations);
            Assert.True(closed);
        }
    }
}
