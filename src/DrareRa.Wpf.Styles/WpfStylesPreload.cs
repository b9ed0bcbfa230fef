/*
 * Declares an empty public class in the Styles namespace, with no members.
 */
namespace DrareRa.Wpf.Styles
{
    public class WpfStylesPreload { }
}
