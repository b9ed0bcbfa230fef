/*
 * Declares an empty public class with no members or behavior.
 */
namespace DrareRa.Wpf.Common
{
    public class Preload { }
}
