/*
 * Reads texts from an assembly's Resources.ML.Strings table in the language ConfigAppDomain
 * reports, keeping one ResourceManager per assembly in a concurrent cache. The overloads differ in
 * their fallback: the name itself, a given default, or the name formatted with arguments.
 * SetControlsText walks a WinForms control tree depth first, treating each control's current text
 * as the key.
 */
using System.Collections.Concurrent;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using DrareRa.Utilities.AppDomainUtils;

namespace Ac.Mui
{
    /// <summary>
    /// Texts of the string tables (Resources/ML/Strings.resx) in the desired language
    /// </summary>
    public static class Localization
    {
        private const string TableName = ".Resources.ML.Strings";
        private static readonly ConcurrentDictionary<Assembly, ResourceManager> ResourceManagers = new ConcurrentDictionary<Assembly, ResourceManager>();

        public static string GetString(string name)
        {
            return GetString(typeof(Localization).Assembly, name, name);
        }

        public static string GetString(Assembly assembly, string name, string defaultValue = "")
        {
            var culture = CultureInfo.GetCultureInfo(ConfigAppDomain.GetDesiredLanguage());
            return ResourceManagers.GetOrAdd(assembly, GetResourceManager).GetString(name, culture) ?? defaultValue;
        }

        public static string GetString(Assembly assembly, string name, object[] arguments)
        {
            return string.Format(GetString(assembly, name, name), arguments);
        }

        public static void SetControlsText(Control container)
        {
            // A null default lets a missing key leave the control's text as it is.
            var text = GetString(typeof(Localization).Assembly, container.Text, (string)null);
            if (text != null)
                container.Text = text;

            foreach (Control control in container.Controls)
                SetControlsText(control);
        }

        // An assembly without a string table of its own uses the main one
        private static ResourceManager GetResourceManager(Assembly assembly)
        {
            var baseName = assembly.GetName().Name + TableName;
            // Assembly "X" needs the resource "X.Resources.ML.Strings.resources"; without it the
            // table of this assembly is used instead.
            if (assembly.GetManifestResourceInfo(baseName + ".resources") == null)
                assembly = typeof(Localization).Assembly;
            return new ResourceManager(assembly.GetName().Name + TableName, assembly);
        }
    }
}
