using System;
using System.ComponentModel;
using System.Reflection;

namespace DrareRa.Revit.FramingExtensions4D.Classes.Utils;

public static class EnumHellper
{
    /// <summary>
    /// The [Description] text of the value, else its name
    /// </summary>
    public static string GetDescription(Enum value)
    {
        // For a value with no single named member, such as a flag combination, GetField finds
        // nothing and the ToString text is returned.
        var name = value.ToString();
        return value.GetType().GetField(name)?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? name;
    }
}
