using DrareRa.Revit.FramingExtensions4D.Classes.DataClasses.Profile;

namespace DrareRa.Revit.FramingExtensions4D.Classes.Utils;

/// <inheritdoc />
public class EmptyLeftRightSetter : ILeftRightSetter
{
    /// <inheritdoc />
    public void CurrentIsPerpendicularSetNext<T>(T current, T next)
        where T : ProfileSegment
    {
        // Ничего не делаем.
    }

    /// <inheritdoc />
    public void NextIsPerpendicularSetCurrent<T>(T current, T next)
        where T : ProfileSegment
    {
        // Ничего не делаем.
    }
}
