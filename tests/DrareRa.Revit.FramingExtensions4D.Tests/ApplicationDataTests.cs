/*
 * Exercises ApplicationData, which places files in the tool folder built from
 * ProcessState.AppData, Tools4Revit and FramingExtensions4D. The tests cover how GetFileName
 * treats an existing file under each FileExistsAction, indexed names, folder creation, XML round
 * trips including kept timestamps, copy and rename, and the T4B library path entries.
 * LibraryPathTests needs no process state, because it works only on a fresh in-memory application
 * object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Autodesk.Revit.UI;
using DrareRa.Utilities.AppDomainUtils;
using Xunit;
using FileExistsAction = DrareRa.Utilities.AppDomainUtils.ApplicationData.FileExistsAction;

namespace DrareRa.Revit.FramingExtensions4D.Tests
{
    public class ApplicationDataTests : ProcessStateTests
    {
        /// <summary>
        /// Round-trip payload with one public string field and one public int field.
        /// </summary>
        public class Sample
        {
            public string Name;
            public int Count;
        }

        /// <summary>
        /// Expected tool folder: the product and sub-product folder names under the test AppData
        /// root.
        /// </summary>
        private static string ToolFolder => Path.Combine(ProcessState.AppData, "Tools4Revit", "FramingExtensions4D");

        [Fact]
        public void GetFileNameKeepsOrDeletesAnExistingFileByItsAction()
        {
            // None returns the plain path and leaves any existing file alone.
            var path = ApplicationData.GetFileName("a.txt", FileExistsAction.None);
            File.WriteAllText(path, "a");

            Assert.StartsWith(ToolFolder, path);
            Assert.EndsWith("a.txt", path);
            Assert.Equal(path, ApplicationData.GetFileName("a.txt", FileExistsAction.None));
            Assert.True(File.Exists(path));
            // DeleteOrAddIndex deletes an existing deletable file and keeps the plain name instead
            // of adding an index.
            Assert.Equal(path, ApplicationData.GetFileName("a.txt", FileExistsAction.DeleteOrAddIndex));
            Assert.False(File.Exists(path));
            File.WriteAllText(path, "a");
            // Delete removes the file and returns the same path.
            Assert.Equal(path, ApplicationData.GetFileName("a.txt", FileExistsAction.Delete));
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void GetFileNameAddsTheNextFreeIndex()
        {
            // Creating a.txt first forces AddIndex to move on to a numbered name.
            File.WriteAllText(ApplicationData.GetFileName("a.txt", FileExistsAction.None), "a");

            // Trace: a.txt exists, so first is a1.txt; once a1.txt is written, the next free name
            // is a2.txt. The index goes before the extension.
            var first = ApplicationData.GetFileName("a.txt", FileExistsAction.AddIndex);
            File.WriteAllText(first, "a1");
            var second = ApplicationData.GetFileName("a.txt", FileExistsAction.AddIndex);

            Assert.Equal(Path.Combine(ToolFolder, "a1.txt"), first);
            Assert.Equal(Path.Combine(ToolFolder, "a2.txt"), second);
        }

        [Fact]
        public void GetFileNameInFolderMakesAMissingFolderButNotTheFile()
        {
            // A folder under AppData that does not exist before the call.
            var folder = Path.Combine(ProcessState.AppData, "missing");

            var path = ApplicationData.GetFileNameInFolder("settings.xml", folder, FileExistsAction.None);

            Assert.True(Directory.Exists(folder));
            // Only the folder is created, and the returned path is not made into a directory.
            Assert.False(Directory.Exists(path));
            File.WriteAllText(path, "a");
            // With None, a second call returns the same path and keeps the written file.
            Assert.Equal(path, ApplicationData.GetFileNameInFolder("settings.xml", folder, FileExistsAction.None));
            Assert.True(File.Exists(path));
        }

        [Fact]
        public void SerializeXmlRoundTripsAndAMissingFileGivesNull()
        {
            // Bare file name, which DeserializeXml reads back by the same name.
            ApplicationData.SerializeXml(new Sample { Name = "Wall", Count = 3 }, "sample.xml");

            var read = (Sample)ApplicationData.DeserializeXml(typeof(Sample), "sample.xml");

            Assert.Equal(("Wall", 3), (read.Name, read.Count));
            // A missing file gives null instead of throwing.
            Assert.Null(ApplicationData.DeserializeXml(typeof(Sample), "missing.xml"));
        }

        [Fact]
        public void SerializeXmlWithPreservedDatesKeepsTheOldTimes()
        {
            // GetFilePath gives the full path that the WithPath and WithPreservedDates overloads
            // take.
            var path = ApplicationData.GetFilePath("dated.xml");
            ApplicationData.SerializeXmlWithPath(new Sample { Name = "Old" }, path);
            // A fixed past time, so a fresh write would visibly change both timestamps.
            var old = new DateTime(2020, 1, 2, 3, 4, 5);
            File.SetCreationTime(path, old);
            File.SetLastWriteTime(path, old);

            // Rewrites the content, and the test then expects the earlier creation and last write
            // times to be back in place.
            ApplicationData.SerializeXmlWithPreservedDates(new Sample { Name = "New" }, path);

            Assert.Equal("New", ((Sample)ApplicationData.DeserializeXmlFromPath(typeof(Sample), path)).Name);
            Assert.Equal(old, File.GetCreationTime(path));
            Assert.Equal(old, File.GetLastWriteTime(path));
        }

        [Fact]
        public void CopyRenameAndFolderHelpersDoWhatTheirNamesSay()
        {
            var source = Path.Combine(ProcessState.AppData, "source.txt");
            // The AppData root is created before the source file is written into it.
            Directory.CreateDirectory(ProcessState.AppData);
            File.WriteAllText(source, "content");

            // Copies into the tool folder under the new name and returns that path.
            var copy = ApplicationData.CopyFile2IsolatedStorage(source, "copy.txt");
            // Rename takes names inside the tool folder, so afterwards the copy's path no longer
            // exists.
            ApplicationData.RenameFile("copy.txt", "renamed.txt");

            Assert.Equal(ApplicationData.GetFilePath("copy.txt"), copy);
            Assert.False(File.Exists(copy));
            Assert.Equal("content", File.ReadAllText(ApplicationData.GetFilePath("renamed.txt")));
            // The folder helper creates the subfolder and returns its path under the tool folder.
            Assert.True(Directory.Exists(ApplicationData.GetFolderInApplicationDataAndToolFolder("Library")));
            Assert.Equal(Path.Combine(ToolFolder, "Library"), ApplicationData.GetFolderInApplicationDataAndToolFolder("Library"));
            // Another tool name with true yields a folder that exists on disk.
            Assert.True(Directory.Exists(ApplicationData.GetApplicationDataAndToolFolder("OtherTool", true)));
        }
    }

    public class LibraryPathTests
    {
        [Fact]
        public void SetLibraryPathsAddsTheT4BEntry()
        {
            var application = new UIControlledApplication();

            // Setting twice under one name keeps a single T4B Framing entry that holds the last
            // path.
            ApplicationData.SetLibraryPaths(application, "Framing", "/library");
            ApplicationData.SetLibraryPaths(application, "Framing", "/library2");

            Assert.Equal(new Dictionary<string, string> { ["T4B Framing"] = "/library2" }, application.ControlledApplication.GetLibraryPaths());
        }

        [Fact]
        public void RemoveFromLibraryPathRemovesTheEntriesOfThatNameOnly()
        {
            var application = new UIControlledApplication();
            // Seeds one bare entry, one T4B entry, one T4R entry and one unrelated entry.
            application.ControlledApplication.SetLibraryPaths(new Dictionary<string, string>
            {
                ["Framing"] = "/a", ["T4B Framing"] = "/b", ["T4R Framing"] = "/c", ["Other"] = "/d"
            });

            // Trace: Framing, T4B Framing and T4R Framing are removed and only Other survives, so
            // the name matches with or without those prefixes.
            ApplicationData.RemoveFromLibraryPath(application, "Framing");

            Assert.Equal(new Dictionary<string, string> { ["Other"] = "/d" }, application.ControlledApplication.GetLibraryPaths());
        }
    }
}
