// Stand-in for Revit's geometry types (Autodesk.Revit.DB): only what the add-in calls, with plain vector maths.
using System;

namespace Autodesk.Revit.DB
{
    public class XYZ
    {
        private const double Tolerance = 1e-9;

        public XYZ(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public static XYZ BasisZ { get; } = new XYZ(0, 0, 1);

        public double GetLength() => Math.Sqrt(DotProduct(this));

        public XYZ Subtract(XYZ source) => new XYZ(X - source.X, Y - source.Y, Z - source.Z);

        public double DotProduct(XYZ source) => X * source.X + Y * source.Y + Z * source.Z;

        public XYZ Normalize()
        {
            var length = GetLength();
            return new XYZ(X / length, Y / length, Z / length);
        }

        public bool IsAlmostEqualTo(XYZ source) => Subtract(source).GetLength() <= Tolerance;

        public override string ToString() => $"({X:F9}, {Y:F9}, {Z:F9})";
    }

    public abstract class Curve
    {
        private readonly XYZ[] _endPoints;

        protected Curve(XYZ start, XYZ end)
        {
            _endPoints = new[] { start, end };
        }

        public XYZ GetEndPoint(int index) => _endPoints[index];
    }

    public class Line : Curve
    {
        private Line(XYZ start, XYZ end) : base(start, end)
        {
        }

        /// <summary>
        /// Revit's CreateBound throws when the two points are too close together, but this stub
        /// builds any line, even one of zero length.
        /// </summary>
        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2) => new Line(endpoint1, endpoint2);
    }
}
