/*
 * Contract for checking whether a Revit curve is valid for a frame.
 */
using Autodesk.Revit.DB;

namespace DrareRa.Revit.FramingExtensions4D.Classes.Framing.Update
{
    public interface IOpeningCurveValidator
    {
        bool IsCurveValidForFrame(Curve c);
    }
}
