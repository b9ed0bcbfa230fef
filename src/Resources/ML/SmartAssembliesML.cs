/*
 * Looks up text by the enum member's name, so renaming a member changes its lookup code.
 */
using Ac.Mui;

namespace DrareRa.Revit.FramingExtensions4D.Resources.ML
{
    public static class SmartAssembliesML
    {
        public static string GetString(SmartAssemblies code)
        {
            return Localization.GetString(code.ToString());
        }
    }
}
