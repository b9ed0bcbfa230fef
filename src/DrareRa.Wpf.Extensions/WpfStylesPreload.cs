/*
 * Declares an empty public class with no fields, methods or declared constructors.
 */
namespace DrareRa.Wpf.Extensions
{
    public class WpfStylesPreload { }
}
