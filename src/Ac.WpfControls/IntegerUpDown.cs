/*
 * Declares an IntegerUpDown type with no members or behavior.
 */
namespace Ac.WpfControls
{
    public class IntegerUpDown { }
}
