using DrareRa.Revit.FramingExtensions4D.Classes.DataClasses.Profile;

namespace DrareRa.Revit.FramingExtensions4D.Classes.Utils;

/// <summary>
/// Алгоритм расстановки признаков стыков соседних сегментов профиля.
/// </summary>
public interface ILeftRightSetter
{
    /// <summary>
    /// Текущий сегмент перпендикулярен: отмечаем следующий.
    /// </summary>
    void CurrentIsPerpendicularSetNext<T>(T current, T next)
        where T : ProfileSegment;

    /// <summary>
    /// Следующий сегмент перпендикулярен: отмечаем текущий.
    /// </summary>
    void NextIsPerpendicularSetCurrent<T>(T current, T next)
        where T : ProfileSegment;
}
