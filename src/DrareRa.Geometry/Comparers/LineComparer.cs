/*
 * Lets Revit lines act as keys in hash-based collections, with equality delegated to LineUtils and
 * hashes built from both endpoints' text.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace DrareRa.Geometry
{
    public class LineComparer : IEqualityComparer<Line>
    {
        public bool Equals(Line x, Line y) => LineUtils.AreLinesEqual(x, y);

        public int GetHashCode(Line obj)
        {
            try
            {
                // Joins the start point's text, then the end point's.
                var strHash = CurveUtils.GetEndPoint(obj, 0).ToString() + CurveUtils.GetEndPoint(obj, 1).ToString();
                return strHash.GetHashCode();
            }
            catch
            {
                // Falls back to the object's own hash if reading an endpoint throws.
                return obj.GetHashCode();
            }
        }
    }
}
