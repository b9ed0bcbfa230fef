using Autodesk.Revit.DB;

namespace DrareRa.Revit.FramingExtensions4D.Classes.Utils;

/// <summary>
/// Класс, определяющий алгоритм создания необходимого инструмента.
/// </summary>
public static class LeftRightSetterFactory
{
    /// <summary>
    /// Функция, создающая необходимого исполнителя работы.
    /// </summary>
    /// <param name="bottom">Флаг нижней обвязки.</param>
    /// <param name="rotateBySlope">Разрывать рейки по внутреннему углу между соседними ребрами профиля в проекции,
    /// перпендикулярной плоскости профиля.</param>
    /// <param name="bottomToTopDirection">Промежуточный вектор между перпендикуляром к плоскости профиля
    /// и перпендикуляром к текущей проекции, учитывающий наклон кровли или стены.</param>
    /// <param name="miter">Формировать риджи для стыков перпендикулярных элементов.</param>
    /// <param name="isertRidges">Формировать риджи.</param>
    /// <param name="applyMitterOffToWallToolMitterTopBottomPlates">Применить Mitter off в инструменте Wall.</param>
    /// <returns>Объект с необходимым алгоритмом формирования.</returns>
    public static ILeftRightSetter Create(
        bool bottom,
        bool rotateBySlope,
        XYZ bottomToTopDirection,
        bool miter,
        bool isertRidges,
        bool applyMitterOffToWallToolMitterTopBottomPlates)
    {
        // The no-op setter is used only when ridges are off and either miter is on or the Wall
        // mitter-off flag is off; for example, isertRidges=false, miter=false, apply=true still
        // reaches the standard setter.
        if (!isertRidges && (miter || !applyMitterOffToWallToolMitterTopBottomPlates))
            return new EmptyLeftRightSetter();

        // The bottom, slope and direction arguments are used only on this path.
        return new StandartLeftRightSetter(bottom, rotateBySlope, bottomToTopDirection);
    }
}
