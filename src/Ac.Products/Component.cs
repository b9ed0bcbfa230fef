/*
 * Holds a component's parameters as a list of key/value Parameter entries.
 */
using System.Collections.Generic;

namespace Ac.Products
{
    public class Component
    {
        public List<Parameter> Parameters = new List<Parameter>();
    }
}
