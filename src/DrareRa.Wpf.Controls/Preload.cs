/*
 * Declares an empty public class; it holds no state or logic.
 */
namespace DrareRa.Wpf.Controls
{
    public class Preload { }
}
