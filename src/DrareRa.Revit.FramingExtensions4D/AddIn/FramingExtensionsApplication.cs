/*
 * Revit calls OnStartup when loading the add-in and OnShutdown when closing it. Startup configures
 * the app domain with language, product names and help URL, records the user folder, and points
 * the component library at the tool's Library folder.
 */
using Autodesk.Revit.UI;
using DrareRa.Utilities.AppDomainUtils;
using ProductResources = DrareRa.Utilities.Properties.Resources;

namespace DrareRa.Revit.FramingExtensions4D.AddIn
{
  /// <summary>
  /// The add-in Revit starts (registered by DrareRa.Revit.FramingExtensions4D.addin)
  /// </summary>
  public class FramingExtensionsApplication : IExternalApplication
  {
    public Result OnStartup(UIControlledApplication application)
    {
      ConfigAppDomain.InitAppDomain(ConfigAppDomain.GetDesiredLanguage(), ProductResources.ApplicationData_ProductG36, ProductResources.ApplicationData_SubProductG36, ConfigAppDomain.GetHelpUrl());
      ConfigAppDomain.SetValue(@"PelreLiaRevitBidExtentionsG36.SpecialFolderForUserSpecificFiles", ApplicationData.GetApplicationDataAndToolFolder());

      var libraryPath = ApplicationData.GetFolderInApplicationDataAndToolFolder("Library");
      // The Library path is stored in the app domain and registered with Revit under the sub
      // product name, the key OnShutdown uses to remove it.
      ConfigAppDomain.SetComponentLibaryPath(libraryPath);
      ApplicationData.SetLibraryPaths(application, ProductResources.ApplicationData_SubProductG36, libraryPath);
      return Result.Succeeded;
    }

    public Result OnShutdown(UIControlledApplication application)
    {
      ApplicationData.RemoveFromLibraryPath(application, ProductResources.ApplicationData_SubProductG36);
      return Result.Succeeded;
    }
  }
}
