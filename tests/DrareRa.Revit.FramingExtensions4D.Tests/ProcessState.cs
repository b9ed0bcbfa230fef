using System;
using System.IO;
using Autodesk.Revit.DB.Structure;
using DrareRa.CommonControls.UI;
using DrareRa.Revit.FramingExtensions4D.Classes.DataClasses;
using DrareRa.WorkshopDrawings.Assembly.Log;
using Xunit;

namespace DrareRa.Revit.FramingExtensions4D.Tests
{
    /// <summary>
    /// Tests that touch AppDomain data, the global state or the app-data folder: never in parallel.
    /// Each test class of the collection resets that state when it is made and when it is disposed.
    /// </summary>
    [CollectionDefinition(Name, DisableParallelization = true)]
    public class ProcessState : ICollectionFixture<ProcessState.TemporaryAppData>
    {
        public const string Name = "Process state";

        /// <summary>
        /// Every AppDomain key a test may set; a key missing here carries its value into the next
        /// test.
        /// </summary>
        private static readonly string[] AppDomainKeys =
        {
            "ApplicationData_ProductG36", "ApplicationData_SubProductG36", "ApplicationData_SubProductG36CLT",
            "SmartDockDesiredLanguage", "PelreLiaRevitBidExtentionsG36.LocalizationLanguage", "PelreLiaRevitBidExtentionsG36.HelpURL",
            "PelreLiaRevitBidExtentionsG36.ActiveFunction", "PelreLiaRevitBidExtentionsG36.ComponentDisplayName",
            "PelreLiaRevitBidExtentionsG36.LibraryPath", "PelreLiaRevitBidExtentionsG36.SpecialFolderForUserSpecificFiles",
            "PelreLiaRevitBidExtentionsG36.SpecialFolderForUserSpecificFiles.Window"
        };

        public static void Reset()
        {
            foreach (var key in AppDomainKeys)
                AppDomain.CurrentDomain.SetData(key, null);
            // These are the values each test starts from, for example Wood material with the tree
            // closed.
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.WallFrame;
            GLOBAL_STATE.MATERIAL_TYPE = StructuralMaterialType.Wood;
            GLOBAL_SETTINGS.OPEN_ALL_TREE = false;
            GLOBAL_SETTINGS.UserProficiencySmartDimensions = UserProficiencyLevel.Standard;
            GLOBAL_PARAMETERS.IsTruss = false;
            AssemblyErrorLoger.Items.Clear();
            // Delete with recursive true removes what a test wrote there; the check avoids the
            // exception Delete throws on a missing folder.
            if (Directory.Exists(AppData))
                Directory.Delete(AppData, true);
        }

        /// <summary>
        /// Read on each access, so it reflects XDG_CONFIG_HOME once the fixture has set it.
        /// </summary>
        public static string AppData => Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

        /// <summary>
        /// Points the app-data folder (XDG_CONFIG_HOME under Mono) at a temporary folder, removed after the tests
        /// </summary>
        public sealed class TemporaryAppData : IDisposable
        {
            /// <summary>
            /// A Guid in the folder name keeps separate test runs that share the temp folder apart.
            /// </summary>
            private readonly string _root = Path.Combine(Path.GetTempPath(), "FramingExtensions4D.Tests." + Guid.NewGuid());

            public TemporaryAppData()
            {
                // Set in the fixture constructor, before any test of the collection runs.
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(_root, "config"));
            }

            public void Dispose()
            {
                if (Directory.Exists(_root))
                    Directory.Delete(_root, true);
            }
        }
    }

    [Collection(ProcessState.Name)]
    public abstract class ProcessStateTests : IDisposable
    {
        protected ProcessStateTests()
        {
            // Reset runs both before and after each test, so a test that failed midway leaves
            // nothing behind for the next one.
            ProcessState.Reset();
        }

        public void Dispose()
        {
            ProcessState.Reset();
        }
    }
}
