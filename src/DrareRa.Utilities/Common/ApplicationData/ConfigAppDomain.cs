/*
 * Keeps process-wide settings as named slots on the current AppDomain, so any code in the same
 * domain can read what another part stored without passing objects around. Every setter goes
 * through SetValue and every getter through GetValue. GetValue returns the stored value as text,
 * or a caller-chosen default when the slot is empty or reading fails, and neither method ever
 * throws. InitAppDomain fills the product, subproduct, language and help keys that later lookups
 * rely on, such as the product checks and ApplicationData's folder building. Before it runs, those
 * reads get their defaults.
 */
using System;
using Ac.Products;
using DrareRa.ProgressBar;

namespace DrareRa.Utilities.AppDomainUtils
{
    public class ConfigAppDomain
    {
        /// <summary>
        /// These key names are public static fields rather than constants, so assigning a new name
        /// changes where both the setter and the getter for that setting look; values stored under
        /// the old name stay there.
        /// </summary>
        public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";
        public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";
        public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";

        public ConfigAppDomain()
        {
        }

        /// <summary>
        /// Reads the LibraryPathFull key, which is separate from the LibraryPath key that
        /// SetComponentLibaryPath and GetComponentLibaryPath share, and returns an empty string
        /// when it is unset.
        /// </summary>
        public static string GetComponentLibaryPathToMetricOrImperial()
        {
            return GetValue("PelreLiaRevitBidExtentionsG36.LibraryPathFull", "").ToString();
        }

        public static void SetComponentLibaryPath(string path)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsG36.LibraryPath", path);
            }
            catch
            {
            }
        }

        public static string GetComponentLibaryPath()
        {
            return GetValue("PelreLiaRevitBidExtentionsG36.LibraryPath", "").ToString();
        }

        public static void SetComponentLibaryPathDomain(string path)
        {
            try
            {
                SetValue("DrareRa.Domain.LibraryPath", path);
            }
            catch
            {
            }
        }

        public static string GetComponentLibaryPathDomain()
        {
            try
            {
                return GetValue("DrareRa.Domain.LibraryPath", "").ToString();
            }
            catch
            {
            }
            return "";
        }

        public static string GetComponentDataFolderPathDomain()
        {
            try
            {
                return GetValue("Ac.Domain.DataFolderPath", "").ToString();
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// AppDomain.SetData overwrites any earlier value under the same key for the life of the
        /// domain. Storing null leaves the slot empty, so a later GetValue returns its default.
        /// Exceptions are discarded.
        /// </summary>
        public static void SetValue(string code, string value)
        {
            try
            {
                System.AppDomain.CurrentDomain.SetData(code, value);
            }
            catch
            {
            }
        }

        /// <summary>
        /// A stored value comes back through ToString, so a non-string object stored by other code
        /// is returned as its text; a missing key and a failed lookup both give defaulValue, which
        /// may itself be null or empty.
        /// </summary>
        public static string GetValue(string code, string defaulValue)
        {
            try
            {
                object o = System.AppDomain.CurrentDomain.GetData(code);
                if (o != null)
                    return o.ToString();
                return defaulValue;
            }
            catch
            {
            }
            return defaulValue;
        }

        /// <summary>
        /// Returns true when either the main subproduct key or the separate CLT subproduct key
        /// holds exactly "DOCUMENTATION"; the comparison is ordinal and case-sensitive, so
        /// "Documentation" does not match, and an unset key reads as empty.
        /// </summary>
        public static bool IsSmartDocumentation()
        {
            // Get product name
            string productCode = GetValue("ApplicationData_SubProductG36", "");

            // Check
            if (productCode == "DOCUMENTATION")
                return true;

            // CLT Fallback
            productCode = GetValue("ApplicationData_SubProductG36CLT", "");
            if (productCode == "DOCUMENTATION")
                return true;

            return false;
        }

        /// <summary>
        /// Only the main subproduct key is checked here, against "CLT" or "OAK" with the same exact
        /// comparison; the CLT fallback key is not consulted.
        /// </summary>
        public static bool IsWoodFramingClt()
        {
            // Get product name
            string productCode = GetValue("ApplicationData_SubProductG36", "");

            // Check
            if (productCode == "CLT" || productCode == "OAK")
                return true;

            return false;
        }

        /// <summary>
        /// ApplicationData.GetFileName uses this to switch to the static subproduct folder key. The
        /// wood framing check runs first and the documentation check runs only when it fails; the
        /// order does not change the result, since both only read settings.
        /// </summary>
        public static bool IsWoodFramingCltOrSmartDocumentation()
        {
            if (IsWoodFramingClt())
                return true;

            if (IsSmartDocumentation())
                return true;

            return false;
        }

        /// <summary>
        /// Each SetValue already swallows its own errors, so the outer catch only matters for the
        /// progress call. If Progress.HideCancelButton throws, the active function keeps its old
        /// value instead of being reset to empty. Calling this again overwrites all four keys.
        /// </summary>
        public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductG36, string ApplicationData_SubProductG36, string HelpURL)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsG36.LocalizationLanguage", LocalizationLanguage);
                SetValue("PelreLiaRevitBidExtentionsG36.HelpURL", HelpURL);
                SetValue("ApplicationData_ProductG36", ApplicationData_ProductG36);
                SetValue("ApplicationData_SubProductG36", ApplicationData_SubProductG36);

                //Init progress statics
                Progress.HideCancelButton();
                SetValue("PelreLiaRevitBidExtentionsG36.ActiveFunction", "");
            }
            catch (Exception x)
            {
            }
        }

        /// <summary>
        /// Runs the four-key initialization first and then stores the display name, so the display
        /// name is written even if the progress step inside failed.
        /// </summary>
        public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductG36, string ApplicationData_SubProductG36,
            string HelpURL, string ComponentDisplayName)
        {
            InitAppDomain(LocalizationLanguage, ApplicationData_ProductG36, ApplicationData_SubProductG36, HelpURL);
            SetComponentDisplayName(ComponentDisplayName);
        }

        public static void SetComponentDisplayName(string ComponentDisplayName)
        {
            SetValue("PelreLiaRevitBidExtentionsG36.ComponentDisplayName", ComponentDisplayName);
        }

        public static void SetComponentName(string componentName)
        {
            SetValue("PelreLiaRevitBidExtentionsG36.ComponentName", componentName);
        }

        public static string GetComponentDisplayName()
        {
            return GetValue("PelreLiaRevitBidExtentionsG36.ComponentDisplayName", "").ToString();
        }

        public static void SetActiveFunction(string value)
        {
            SetValue("PelreLiaRevitBidExtentionsG36.ActiveFunction", value);
        }

        public static string GetActiveFunction()
        {
            return GetValue("PelreLiaRevitBidExtentionsG36.ActiveFunction", "").ToString();
        }

        public static string GetComponentName()
        {
            return GetValue("PelreLiaRevitBidExtentionsG36.ComponentName", "tools4revit").ToString();
        }

        public static void SetDisplayVersion(string displayVersion)
        {
            SetValue("PelreLiaRevitBidExtentionsG36.DisplayVersion", displayVersion);
        }

        public static string GetDisplayVersion()
        {
            return GetValue("PelreLiaRevitBidExtentionsG36.DisplayVersion", "").ToString();
        }

        public static void SetComponentProgramDataForlder(string programDataForlder)
        {
            SetValue("PelreLiaRevitBidExtentionsG36.ProgramDataForlder", programDataForlder);
        }

        public static string GetComponentProgramDataForlder()
        {
            return GetValue("PelreLiaRevitBidExtentionsG36.ProgramDataForlder", "").ToString();
        }

        public static void ShowHelp()
        {
            try
            {
                // An unset help key comes back as the empty default, which passes the null check,
                // so OpenLink receives an empty string; any exception from it is discarded.
                string url = ConfigAppDomain.GetHelpUrl(string.Empty);
                if (url != null)
                {
                    DrareRa.Utilities.WebUtils.HttpLinkLauncher.OpenLink(url);
                }
            }
            catch (Exception x)
            {
            }
        }

        public static string GetHelpUrl(string defaultValue = "")
        {
            return GetValue("PelreLiaRevitBidExtentionsG36.HelpURL", defaultValue);
        }

        public static void SetComponentLibraryUnitType(string unitType)
        {
            try
            {
                SetValue("Ac.RevitTRME.Extentions.LibraryUnitType", unitType);
            }
            catch
            {
            }
        }

        public static string GetComponentLibraryUnitType()
        {
            try
            {
                return GetValue("Ac.RevitTRME.Extentions.LibraryUnitType", "");
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// Finds the first parameter whose key is "AppGuid" and reads the setting named by its
        /// value plus "HelpUrl", so a value of "abc" reads the key "abcHelpUrl". A missing
        /// parameter, a blank value, a blank result or any exception, including one from a null
        /// component, yields string.Empty.
        /// </summary>
        public static string GetHelpAdress(Component component)
        {
            try
            {
                Parameter p = component.Parameters.Find(x => x.Key == "AppGuid");
                if (p != null && (!string.IsNullOrWhiteSpace(p.Value)))
                {
                    string title = GetValue(p.Value + "HelpUrl", "");
                    if (!string.IsNullOrWhiteSpace(title))
                        return title;
                }
            }
            catch
            { }
            return string.Empty;
        }

        /// <summary>
        /// A null, empty or whitespace code is stored as "en", which is also GetDesiredLanguage's
        /// default, so readers see "en" either way.
        /// </summary>
        public static void SetDesiredLanguage(string twoLetterIsoLanguage)
        {
            if (string.IsNullOrWhiteSpace(twoLetterIsoLanguage))
                twoLetterIsoLanguage = "en";
            SetValue(ConfigAppDomain.DesiredLanguageDomainKey, twoLetterIsoLanguage);
        }

        public static string GetDesiredLanguage(string defaultValue = "en")
        {
            return GetValue(ConfigAppDomain.DesiredLanguageDomainKey, defaultValue);
        }

        public static string GetDockVendorDomainValue(string defaultValue)
        {
            return GetValue(ConfigAppDomain.SmartDockVendorDomainKey, defaultValue);
        }

        /// <summary>
        /// Falls back to a fixed panel title when the vendor panel name has not been stored.
        /// </summary>
        public static string GetPanelNameBySmartDock()
        {
            return GetValue(ConfigAppDomain.SmartDockVendorPanelNameDomainKey, "TOOLS 4 BIM");
        }
    }
}
