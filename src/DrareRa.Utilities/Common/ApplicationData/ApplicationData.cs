using DrareRa.ProgressBar;
using DrareRa.Utilities;
using Autodesk.Revit.UI;

using System;
using System.Collections.Generic;
using System.IO;
using DrareRa.Utilities.SerializationUtils;

using FileInfoUtils = DrareRa.Utilities.FileUtils.FileInfoUtils;
using DrareRa.Utilities.FileUtils;

using FileNameUtils = DrareRa.Utilities.FileUtils.FileNameUtils;


namespace DrareRa.Utilities.AppDomainUtils
{
    public class ApplicationData
    {
        #region Enums

        public enum FileExistsAction
        {
            None,
            Delete,
            DeleteOrAddIndex,
            AddIndex
        }
        #endregion

        public static string GetFileName(string FileName, Boolean DeleteIfExist)
        {
            return GetFileName(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
        }

        public static string GetFileNameInToolsFolder(string FileName, Boolean DeleteIfExist)
        {
            return GetFileNameInToolsFolder(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
        }

        public static string GetApplicationDataAndToolFolder()
        {
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string _Product = Properties.Resources.ApplicationData_ProductG36;
            string _SubProduct = Properties.Resources.ApplicationData_SubProductG36;

            string _ProductPath = ConfigAppDomain.GetValue("ApplicationData_ProductG36", _Product);
            string _SubProductPath = ConfigAppDomain.GetValue("ApplicationData_SubProductG36", _SubProduct);

            _SubProductPath = ConfigAppDomain.GetValue("ApplicationData_SubProductG36_HACK", _SubProductPath);

            string xPath = Path.Combine(_ProductPath, _SubProductPath);

            // Join to one string
            string path = Path.Combine(appData, xPath);
            return path;
        }

        public static string GetFolderInApplicationDataAndToolFolder(string folderName, bool createIfNotExist = true)
        {
            string path = GetApplicationDataAndToolFolder();
            path = Path.Combine(path, folderName);
            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(path)) 
                InputOutputUtilities.CreateDirectory(path);
            return path;
        }

        public static string GetApplicationDataAndToolFolder(string toolName, bool createIfNotExist = false)
        {
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string _Product = Properties.Resources.ApplicationData_ProductG36;

            string _ProductPath = ConfigAppDomain.GetValue("ApplicationData_ProductG36", _Product);

            string _SubProductPath = toolName;

            string xPath = Path.Combine(_ProductPath, _SubProductPath);

            // Join to one string
            string path = Path.Combine(appData, xPath);
            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(path))
                InputOutputUtilities.CreateDirectory(path);
            return path;
        }

        public static string GetApplicationDataAndToolFolder(string t4rName, string toolWithVersionName)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), t4rName, toolWithVersionName);
        }

        public static string GetApplicationData()
        {
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string _Product = Properties.Resources.ApplicationData_ProductG36;

            string _ProductPath = ConfigAppDomain.GetValue("ApplicationData_ProductG36", _Product);

            string xPath = Path.Combine(appData, _ProductPath);

            return xPath;
        }

        public static string GetFileName(string FileName, FileExistsAction fileExistsAction)
        {
            FileName = StringUtils.PrepareFileName(FileName);
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string _Product = Properties.Resources.ApplicationData_ProductG36;
            string _SubProduct = Properties.Resources.ApplicationData_SubProductG36;

            string _ProductPath = ConfigAppDomain.GetValue("ApplicationData_ProductG36", _Product);
            string _SubProductPath = ConfigAppDomain.GetValue("ApplicationData_SubProductG36", _SubProduct);

            if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
                _SubProductPath = ConfigAppDomain.GetValue("ApplicationData_SubProductG36StaticFolder", _SubProduct);

            _SubProductPath = ConfigAppDomain.GetValue("ApplicationData_SubProductG36_HACK", _SubProductPath);

            string xPath = Path.Combine(_ProductPath, _SubProductPath);


            // Join to one string
            string path = Path.Combine(xPath, FileName);

            // Get relative path
            string relativePath = Path.GetFileName(path);
            xPath = Path.GetDirectoryName(path);

            // get full path
            string fullPath = Path.Combine(appData, xPath);


            // if folder not exist
            if (!System.IO.Directory.Exists(fullPath))
            {
                // create structure of folders
                string[] folderStructure = xPath.Split('\\');
                string currentPath = appData;

                foreach (string folder in folderStructure)
                {
                    currentPath = Path.Combine(currentPath, folder);

                    if (!System.IO.Directory.Exists(currentPath))
                        System.IO.Directory.CreateDirectory(currentPath);
                }
            }

            // Get full path
            string directory = fullPath + @"\" + relativePath;

            // if file exists 
            if (File.Exists(directory))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(directory);
                        break;

                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(directory);
                            break;
                        }
                        catch (Exception x)
                        {
                            int cc = 1;
                            do
                            {
                                string fileName = Path.GetFileNameWithoutExtension(FileName) + cc.ToString() + Path.GetExtension(FileName);
                                directory = Path.Combine(fullPath, fileName);

                                cc++;
                            }
                            while (File.Exists(directory) == true);

                            //We was not able to delete old file, so that we need to add new file with index.
                        }
                        break;

                    case FileExistsAction.AddIndex:
                        {
                            int x = 1;
                            do
                            {
                                string fileName = Path.GetFileNameWithoutExtension(FileName) + x.ToString() + Path.GetExtension(FileName);
                                directory = Path.Combine(fullPath, fileName);

                                x++;
                            }
                            while (File.Exists(directory) == true);
                            break;
                        }
                }
            }

            // Return path
            return directory;
        }

        public static string GetFileNameInUserLocal(string Folder, string FileName, FileExistsAction fileExistsAction)
        {
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

            string tempAppData = Path.Combine(appData, Folder);
            // if folder not exist
            if (!System.IO.Directory.Exists(tempAppData))
            {
                // create structure of folders
                string[] folderStructure = Folder.Split('\\');
                string currentPath = appData;

                foreach (string folder in folderStructure)
                {
                    currentPath = currentPath + @"\" + folder;

                    if (!System.IO.Directory.Exists(currentPath))
                        System.IO.Directory.CreateDirectory(currentPath);
                }
            }

            string fullPath = Path.Combine(tempAppData, FileName);

            if (File.Exists(fullPath))
            {
                if (fileExistsAction == FileExistsAction.Delete)
                {
                    InputOutputUtilities.DeleteFile(fullPath);
                }
            }

            return fullPath;
        }

        public static string GetFileNameInFolder(string FileName, string Folder, FileExistsAction fileExistsAction)
        {
            string tempAppData = Folder;
            // if folder not exist
            if (!System.IO.Directory.Exists(tempAppData))
            {
                // create structure of folders
                string[] folderStructure = FileName.Split('\\');
                string currentPath = Folder;

                foreach (string folder in folderStructure)
                {
                    if (!System.IO.Directory.Exists(currentPath))
                        System.IO.Directory.CreateDirectory(currentPath);

                    currentPath = currentPath + @"\" + folder;
                }
            }

            string fullPath = tempAppData + @"\" + FileName;

            if (File.Exists(fullPath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(fullPath);
                        break;

                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(fullPath);
                            break;
                        }
                        catch (Exception x)
                        {
                            int cc = 1;
                            do
                            {
                                string fileName = Path.GetFileNameWithoutExtension(FileName) + cc.ToString() + Path.GetExtension(FileName);
                                fullPath = Path.Combine(tempAppData, fileName);

                                cc++;
                            }
                            while (File.Exists(fullPath) == true);

                            //We was not able to delete old file, so that we need to add new file with index.
                        }
                        break;

                    case FileExistsAction.AddIndex:
                        {
                            int x = 1;
                            do
                            {
                                string fileName = Path.GetFileNameWithoutExtension(FileName) + x.ToString() + Path.GetExtension(FileName);
                                fullPath = Path.Combine(tempAppData, fileName);

                                x++;
                            }
                            while (File.Exists(fullPath) == true);
                            break;
                        }
                }
            }
            return fullPath;
        }

        public static string GetToolNameFolderName()
        {
            string _Product = Properties.Resources.ApplicationData_ProductG36;
            string _ProductPath = ConfigAppDomain.GetValue("ApplicationData_ProductG36", _Product);
            return _ProductPath;
        }

        public static string GetFolderNameInFolder(string FolderName, string Folder, FileExistsAction fileExistsAction = FileExistsAction.None)
        {
            // Create folder if not exist
            string fullPath = Path.Combine(Folder, FolderName);
            if (!System.IO.Directory.Exists(fullPath))
            {
                // create structure of folders
                string[] folderStructure = FolderName.Split('\\');
                string currentPath = Folder;

                foreach (string folder in folderStructure)
                {
                    currentPath = currentPath + @"\" + folder;

                    if (!System.IO.Directory.Exists(currentPath))
                        System.IO.Directory.CreateDirectory(currentPath);
                }
            }
            return fullPath;
        }

        public static string GetFileNameInToolsFolder(string FileName, FileExistsAction fileExistsAction)
        {
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string _Product = Properties.Resources.ApplicationData_ProductG36;
            string _ProductPath = ConfigAppDomain.GetValue("ApplicationData_ProductG36", _Product);

            // Join to one string
            string fullPath = Path.Combine(appData, _ProductPath);

            // if folder not exist
            if (!System.IO.Directory.Exists(fullPath))
            {
                // create structure of folders
                string[] folderStructure = _ProductPath.Split('\\');
                string currentPath = appData;

                foreach (string folder in folderStructure)
                {
                    currentPath = currentPath + @"\" + folder;

                    if (!System.IO.Directory.Exists(currentPath))
                        System.IO.Directory.CreateDirectory(currentPath);
                }
            }

            // Get full path
            string directory = fullPath + @"\" + FileName;

            // if file exists 
            if (File.Exists(directory))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(directory);
                        break;

                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(directory);
                            break;
                        }
                        catch (Exception x)
                        {
                            int cc = 1;
                            do
                            {
                                string fileName = Path.GetFileNameWithoutExtension(FileName) + cc.ToString() + Path.GetExtension(FileName);
                                directory = Path.Combine(fullPath, fileName);

                                cc++;
                            }
                            while (File.Exists(directory) == true);

                            //We was not able to delete old file, so that we need to add new file with index.
                        }
                        break;

                    case FileExistsAction.AddIndex:
                        {
                            int x = 1;
                            do
                            {
                                string fileName = Path.GetFileNameWithoutExtension(FileName) + x.ToString() + Path.GetExtension(FileName);
                                directory = Path.Combine(fullPath, fileName);

                                x++;
                            }
                            while (File.Exists(directory) == true);
                            break;
                        }
                }
            }

            // Return path
            return directory;
        }
        #region Serialization XML

        public static void SerializeXml(object oSerializationObject, string sFileName)
        {
            string directory = GetFileName(sFileName, true);
            Serializer.SerializeXml(oSerializationObject, directory);
        }

        public static void SerializeXml(object oSerializationObject, string sFileName, string productFolder, string subProductFolder)
        {
            string folder = Path.Combine(productFolder, subProductFolder);
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string fullPath = Path.Combine(appData, folder);

            // if folder not exist
            if (!System.IO.Directory.Exists(fullPath))
            {
                // create structure of folders
                string[] folderStructure = folder.Split('\\');
                string currentPath = appData;

                foreach (string subfolder in folderStructure)
                {
                    currentPath = currentPath + @"\" + subfolder;

                    if (!System.IO.Directory.Exists(currentPath))
                        System.IO.Directory.CreateDirectory(currentPath);
                }
            }

            string directory = GetFullPath(fullPath, sFileName, FileExistsAction.Delete);

            // Serialize object to XML
            Serializer.SerializeXml(oSerializationObject, directory);
        }

        public static void DeleteFile(string sFileName)
        {
            InputOutputUtilities.DeleteFile(GetFileName(sFileName, true));
        }

        public static object DeserializeXml(Type oSerializationClass, string sFileName)
        {
            string directory = GetFileName(sFileName, false);
            if (File.Exists(directory))
            {
                return Serializer.DeserializeXml(oSerializationClass, directory, false, false);
            }
            else
                return null;
        }

        public static object DeserializeXml(Type oSerializationClass, string sFileName, string productFolder, string subProductFolder)
        {
            string folder = Path.Combine(productFolder, subProductFolder);

            string directory = GetFullPath(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), folder), sFileName, FileExistsAction.None);
            if (File.Exists(directory))
            {
                return Serializer.DeserializeXml(oSerializationClass, directory, false, false);
            }
            else
                return null;
        }

        public static string GetFilePath(string sFileName, string productFolder, string subProductFolder)
        {
            string folder = Path.Combine(productFolder, subProductFolder);

            string directory = GetFullPath(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), folder), sFileName, FileExistsAction.None);
            return directory;
        }

        public static string GetFullPath(string folder, string FileName, FileExistsAction fileExistsAction)
        {
            string directory = folder + @"\" + FileName;
            if (File.Exists(directory))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(directory);
                        break;

                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(directory);
                            break;
                        }
                        catch (Exception x)
                        {
                            int cc = 1;
                            do
                            {
                                string fileName = Path.GetFileNameWithoutExtension(FileName) + cc.ToString() + Path.GetExtension(FileName);
                                directory = Path.Combine(folder, fileName);

                                cc++;
                            }
                            while (File.Exists(directory) == true);

                            //We was not able to delete old file, so that we need to add new file with index.
                        }
                        break;

                    case FileExistsAction.AddIndex:
                        {
                            int x = 1;
                            do
                            {
                                string fileName = Path.GetFileNameWithoutExtension(FileName) + x.ToString() + Path.GetExtension(FileName);
                                directory = Path.Combine(folder, fileName);

                                x++;
                            }
                            while (File.Exists(directory) == true);
                            break;
                        }
                }
            }
            return directory;
        }

        public static bool CheckWritePermissionsInApplicationDataFolder()
        {
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string _Products = Path.Combine(Properties.Resources.ApplicationData_ProductG36, Properties.Resources.ApplicationData_SubProductG36);
            string xPath = Path.Combine(appData, _Products);
            string fileName = xPath + @"\test_Permissions.txt";

            // if folder not exist
            if (System.IO.Directory.Exists(xPath))
            {
                #region Folder exist
                try
                {
                    using (FileStream FileStream = new FileStream(fileName, FileMode.Create))
                    {
                        using (TextWriter Writer = new StreamWriter(FileStream))
                        {
                            Writer.WriteLine("some text");
                        }
                    }

                    File.Delete(fileName);
                }
                catch (UnauthorizedAccessException)
                {
                    //e.g. write access permission denied  - in this case we need to use alternative isolated storage folder
                    return false;

                }
                catch (Exception)
                {
                    // something go wrong with saving files to app data folder - so that we will use alternative solution with isolated storage
                    return false;
                }
                #endregion
            }
            else
            {
                #region Folder do not exist
                fileName = appData + @"\test_Permissions.txt";
                try
                {
                    using (FileStream FileStream = new FileStream(fileName, FileMode.Create))
                    {
                        using (TextWriter Writer = new StreamWriter(FileStream))
                        {
                            Writer.WriteLine("sometext");
                        }
                    }

                    File.Delete(fileName);
                }
                catch (UnauthorizedAccessException)
                {
                    //e.g. write access permission denied  - in this case we need to use alternative isolated storage folder
                    return false;
                }
                catch (Exception)
                {
                    // something go wrong with saving files to app data folder - so that we will use alternative solution with isolated storage
                    return false;
                }
                #endregion
            }
            return true;
        }

        public static bool CheckWritePermissionsInApplicationDataFolder(string folder)
        {
            string fileName = folder + @"\test_Permissions.txt";

            // if folder not exist
            if (System.IO.Directory.Exists(folder))
            {
                #region Folder exist
                try
                {
                    using (FileStream FileStream = new FileStream(fileName, FileMode.Create))
                    {
                        using (TextWriter Writer = new StreamWriter(FileStream))
                        {
                            Writer.WriteLine("some text");
                        }
                    }

                    File.Delete(fileName);
                }
                catch (UnauthorizedAccessException)
                {
                    //e.g. write access permission denied  - in this case we need to use alternative isolated storage folder
                    return false;

                }
                catch (Exception)
                {
                    // something go wrong with saving files to app data folder - so that we will use alternative solution with isolated storage
                    return false;
                }
                #endregion
            }
            else
            {
                // nothing can be written to a folder that does not exist
                return false;
            }

            return true;
        }

        public static object DeserializeXml(Type oSerializationClass, string sFileName, bool catchExceptions)
        {
            try
            {
                string directory = GetFileName(sFileName, false);
                if (File.Exists(directory))
                {
                    return Serializer.DeserializeXml(oSerializationClass, directory, false, false);
                }
                else
                    return null;
            }
            catch (Exception x) when (catchExceptions)
            {
                return null;
            }
        }

        public static object DeserializeXmlFromPath(Type oSerializationClass, string fullPath, bool useCanDeserializeToCheck = false)
        {
            // Deserialize from XML
            if (File.Exists(fullPath))
                return Serializer.DeserializeXml(oSerializationClass, fullPath, false, useCanDeserializeToCheck);
            else
                return null;
        }

        public static string GetFilePath(string sFileName)
        {
            return GetFileName(sFileName, false);
        }

        public static bool RenameFile(string pathOld, string pathNew)
        {
            try
            {
                string source = ApplicationData.GetFileName(pathOld, false);
                string destination = ApplicationData.GetFileName(pathNew, false);

                File.Copy(source, destination, true);
                File.Delete(source);
                return true;
            }
            catch (Exception x) { return false; }
        }

        /// <summary>
        /// Serialize object to XML.
        /// </summary>
        /// <param name="oSerializationObject"></param>
        /// <param name="fullPath"></param>
        public static void SerializeXmlWithPath(object oSerializationObject, string fullPath)
        {
            Serializer.SerializeXml(oSerializationObject, fullPath);
        }

        public static void SerializeXmlWithPreservedDates(object oSerializationObject, string fullPath)
        {
            if (File.Exists(fullPath))
            {
                // Do not edit file dates when updating profiles
                try
                {
                    // Get modified fileName
                    string fileTemp = FileNameUtils.GetFileTempName(fullPath);

                    // Get times
                    DateTime oldModified = FileInfoUtils.GetLastWriteTime(fullPath);
                    DateTime oldCreated = FileInfoUtils.GetCreationTime(fullPath);

                    // Serialize
                    Serializer.SerializeXml(oSerializationObject, fileTemp);

                    // Set date
                    FileInfoUtils.SetCreationTime(fileTemp, oldCreated);	// set back old created date
                    FileInfoUtils.SetLastWriteTime(fileTemp, oldModified);	// set back old lastWrite date

                    //Copy & Delete file
                    InputOutputUtilities.CopyFile(fileTemp, fullPath);
                    InputOutputUtilities.DeleteFile(fileTemp);
                }
                catch
                {
                    // Serialize object to XML
                    Serializer.SerializeXml(oSerializationObject, fullPath);
                }
            }
            else
            {
                // Serialize object to XML
                Serializer.SerializeXml(oSerializationObject, fullPath);
            }
        }

        public static string GetFolderPath(string productFolder, string subProductFolder)
        {
            string folder = Path.Combine(productFolder, subProductFolder);
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), folder);
            return path;
        }

        public static void DeleteFileByFullPath(string fullPath)
        {
            try
            {
                File.Delete(fullPath);
            }
            catch (Exception)
            {

            }
        }

        public static string CopyFile2IsolatedStorage(string sourceFullFileName, string destinationFileName)
        {
            string fileName = GetFileName(destinationFileName, true);
            try
            {
                File.Copy(sourceFullFileName, fileName);
                return fileName;
            }
            catch
            {
            }
            return string.Empty;
        }

        #endregion
        #region Settings Library Path

        public static void SetLibraryPaths(UIControlledApplication application, string displayName, string libraryPath)
        {
            // Remove from
            RemoveFromLibraryPath(application, displayName);

            // Get Paths
            IDictionary<string, string> actualPaths = application.ControlledApplication.GetLibraryPaths();

            displayName = "T4B " + displayName;
            foreach (KeyValuePair<string, string> member in actualPaths)
            {
                if (member.Key.Equals(displayName))
                {
                    if (!member.Value.Equals(libraryPath))
                    {
                        actualPaths.Remove(member);
                        actualPaths.Add(displayName, libraryPath);
                        application.ControlledApplication.SetLibraryPaths(actualPaths);
                    }

                    return;
                }
            }

            actualPaths.Add(displayName, libraryPath);
            application.ControlledApplication.SetLibraryPaths(actualPaths);
        }

        public static void RemoveLibraryPath(UIControlledApplication application, string displayName, string libraryPath)
        {
        }

        public static void RemoveFromLibraryPath(UIControlledApplication application, string displayName)
        {
            try
            {
                IDictionary<string, string> actualPaths = application.ControlledApplication.GetLibraryPaths();

                //Remove old names
                string oldDisplayName = "T4B " + displayName;

                bool bChanged = false;
                if (actualPaths.ContainsKey(displayName))
                {
                    actualPaths.Remove(displayName);
                    bChanged = true;
                }

                if (actualPaths.ContainsKey(oldDisplayName))
                {
                    actualPaths.Remove(oldDisplayName);
                    bChanged = true;
                }

                oldDisplayName = "T4R " + displayName;
                if (actualPaths.ContainsKey(oldDisplayName))
                {
                    actualPaths.Remove(oldDisplayName);
                    bChanged = true;
                }

                if (bChanged)
                    application.ControlledApplication.SetLibraryPaths(actualPaths);
            }
            catch { }
        }

        #endregion
    }
}
