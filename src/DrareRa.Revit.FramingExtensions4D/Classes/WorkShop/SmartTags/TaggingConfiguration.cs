/*
 * Declares the TaggingConfiguration type, which has no members.
 */
namespace DrareRa.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags
{
    public class TaggingConfiguration
    {
    }
}
