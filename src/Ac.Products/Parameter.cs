/*
 * A key and value pair, one entry of a component's parameter list.
 */
namespace Ac.Products
{
    public class Parameter
    {
        public string Key;

        public string Value;
    }
}
