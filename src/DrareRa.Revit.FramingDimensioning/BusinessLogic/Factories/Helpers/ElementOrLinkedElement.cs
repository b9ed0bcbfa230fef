/*
 * Declares the ElementOrLinkedElement helper type, which has no members.
 */
namespace DrareRa.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers
{
    public class ElementOrLinkedElement
    {
    }
}
