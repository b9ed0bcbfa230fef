using System;
using Autodesk.Revit.DB;

namespace DrareRa.Revit.FramingExtensions4D.Classes.DataClasses.Profile;

/// <summary>
/// Сегмент профиля между двумя точками.
/// </summary>
public class ProfileSegment
{
    private readonly XYZ _start;
    private readonly XYZ _end;

    public ProfileSegment(XYZ start, XYZ end)
    {
        _start = start;
        _end = end;
    }

    public bool IsEndLeft { get; set; }

    public bool IsEndRight { get; set; }

    public bool IsTConnectionStart { get; set; }

    public bool IsTConnectionEnd { get; set; }

    /// <summary>
    /// Угол сегмента в градусах к плоскости, перпендикулярной направлению "вверх".
    /// </summary>
    /// <param name="rotateBySlope">Вверх - bottomToTopDirection, иначе ось Z.</param>
    /// <param name="bottomToTopDirection">Направление снизу вверх с учетом наклона.</param>
    public double GetRealPitch(bool rotateBySlope, XYZ bottomToTopDirection)
    {
        // Both vectors are unit length, so the dot product below is the sine of the angle to the
        // plane.
        var up = rotateBySlope ? bottomToTopDirection.Normalize() : XYZ.BasisZ;
        // Example: a segment running along up gives 1 and 90°, a level one gives 0 and 0°, and a
        // falling one gives -90°.
        var sine = _end.Subtract(_start).Normalize().DotProduct(up);
        // Clamped because rounding can push the dot product just past ±1, where Math.Asin returns
        // NaN.
        return Math.Asin(Math.Max(-1, Math.Min(1, sine))) * 180 / Math.PI;
    }
}
