/*
 * Forwards a code and its default to Ac.Mui localization, passing this class's assembly as the
 * lookup source.
 */
namespace DrareRa.Revit.FramingExtensions4D.Classes.Utils;

public static class FramingLocalizationUtils
{
    public static string GetString(string code, string defaultValue)
    {
        return Ac.Mui.Localization.GetString(typeof(FramingLocalizationUtils).Assembly, code, defaultValue);
    }
}
