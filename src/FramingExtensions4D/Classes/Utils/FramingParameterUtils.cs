using Autodesk.Revit.DB;

namespace DrareRa.Revit.FramingExtensions4D.Classes.Utils;

public static class FramingParameterUtils
{
    /// <summary>
    /// Sets the element's parameter of that name, where it has one
    /// </summary>
    public static void SetParameterValue(Element element, string name, string value)
    {
        // An element without a parameter of that name is left unchanged and raises no error.
        element.LookupParameter(name)?.Set(value);
    }
}
