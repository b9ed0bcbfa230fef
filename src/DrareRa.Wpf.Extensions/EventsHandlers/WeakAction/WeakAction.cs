/*
 * Declares a generic class with a type parameter and no members.
 */
namespace DrareRa.Wpf.Extensions.EventsHandlers.WeakAction
{
    public class WeakAction<T>
    {
    }
}
