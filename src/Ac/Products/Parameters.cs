using System.Collections.Generic;

namespace Ac.Products
{
    /// <summary>Named values of a package or a component.</summary>
    public class Parameters : List<Parameter>
    {
        /// <summary>The value of the named parameter, null when there is none.</summary>
        public string GetValue(string name)
        {
            return Find(p => p.Name == name)?.Value;
        }
    }
}
