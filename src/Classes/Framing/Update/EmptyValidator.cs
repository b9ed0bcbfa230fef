/*
 * Accepts every curve as valid for a frame opening, performing no checks.
 */
using Autodesk.Revit.DB;

namespace DrareRa.Revit.FramingExtensions4D.Classes.Framing.Update
{
    public class EmptyValidator : IOpeningCurveValidator
    {
        public bool IsCurveValidForFrame(Curve c)
        {
            // Null curves pass too.
            return true;
        }
    }
}
