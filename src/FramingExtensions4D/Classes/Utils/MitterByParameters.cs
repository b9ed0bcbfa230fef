using System;

namespace DrareRa.Revit.FramingExtensions4D.Classes.Utils;

public static class MitterByParameters
{
    /// <summary>
    /// In degrees. A pitch of 89.995 counts as 90, but 89.98 does not.
    /// </summary>
    private const double AngleTolerance = 0.01;

    /// <summary>
    /// Угол наклона прямой (90°); нижняя обвязка идет в обратную сторону, там прямой угол -90°.
    /// </summary>
    public static bool IsAngle90(double pitch, bool bottom)
    {
        return Math.Abs(pitch - (bottom ? -90 : 90)) < AngleTolerance;
    }
}
