using System.IO;
using Autodesk.Revit.UI;
using DrareRa.Revit.FramingExtensions4D.AddIn;
using DrareRa.Utilities.AppDomainUtils;
using Xunit;

namespace DrareRa.Revit.FramingExtensions4D.Tests
{
    public class AddInTests : ProcessStateTests
    {
        [Fact]
        public void StartupSetsTheLibraryPathAndTheProductAndShutdownRemovesThePath()
        {
            var application = new UIControlledApplication();
            var addIn = new FramingExtensionsApplication();
            var library = Path.Combine(ProcessState.AppData, "Tools4Revit", "FramingExtensions4D", "Library");

            Assert.Equal(Result.Succeeded, addIn.OnStartup(application));
            Assert.Equal(library, application.ControlledApplication.GetLibraryPaths()["T4B FramingExtensions4D"]);
            Assert.True(Directory.Exists(library));
            Assert.Equal(library, ConfigAppDomain.GetComponentLibaryPath());
            Assert.Equal(("Tools4Revit", "FramingExtensions4D"), (ConfigAppDomain.GetValue("ApplicationData_ProductG36", ""), ConfigAppDomain.GetValue("ApplicationData_SubProductG36", "")));

            Assert.Equal(Result.Succeeded, addIn.OnShutdown(application));
            Assert.Empty(application.ControlledApplication.GetLibraryPaths());
        }
    }
}
