using DrareRa.Revit.FramingExtensions4D.Classes.DataClasses.Profile;
using Autodesk.Revit.DB;

namespace DrareRa.Revit.FramingExtensions4D.Classes.Utils;

/// <inheritdoc />
public class StandartLeftRightSetter : ILeftRightSetter
{
    /// <summary>
    /// Pitch is measured against _bottomToTopDirection when _rotateBySlope is set, else against the
    /// Z axis.
    /// </summary>
    private readonly bool _bottom;
    private readonly bool _rotateBySlope;
    private readonly XYZ _bottomToTopDirection;

    private readonly bool
        setLeftRightInPerpendicularJoins = true; // По умолчанию всегда делаем стыки перпендикуляных деталей

    /// <summary>
    /// Конструктор.
    /// </summary>
    /// <param name="bottom">Флаг нижней обвязки.</param>
    /// <param name="rotateBySlope">Разрывать рейки по внутреннему углу между соседними ребрами профиля в проекции,
    /// перпендикулярной плоскости профиля.</param>
    /// <param name="bottomToTopDirection">Промежуточный вектор между перпендикуляром к плоскости профиля
    /// и перпендикуляром к текущей проекции, учитывающий наклон кровли или стены.</param>
    public StandartLeftRightSetter(bool bottom, bool rotateBySlope, XYZ bottomToTopDirection)
    {
        _bottom = bottom;
        _rotateBySlope = rotateBySlope;
        _bottomToTopDirection = bottomToTopDirection;
    }

    /// <inheritdoc />
    public void CurrentIsPerpendicularSetNext<T>(T current, T next)
        where T : ProfileSegment
    {
        if (!setLeftRightInPerpendicularJoins) return;

        // A current segment at 90° (-90° when _bottom) makes the next one end against it on its
        // left. Any other pitch marks a T connection at the next segment's start.
        if (MitterByParameters.IsAngle90(current.GetRealPitch(_rotateBySlope, _bottomToTopDirection), _bottom))
            next.IsEndLeft = true;
        else
            next.IsTConnectionStart = true;
    }

    /// <inheritdoc />
    public void NextIsPerpendicularSetCurrent<T>(T current, T next)
        where T : ProfileSegment
    {
        if (!setLeftRightInPerpendicularJoins) return;

        // Mirror of the method above: the next segment's pitch decides whether the current one
        // gets a right end or a T connection at its end.
        if (MitterByParameters.IsAngle90(next.GetRealPitch(_rotateBySlope, _bottomToTopDirection), _bottom))
            current.IsEndRight = true;
        else
            current.IsTConnectionEnd = true;
    }
}
