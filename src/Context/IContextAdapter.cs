using System.Collections.Generic;

namespace Ace.Core.Context
{
    /// <summary>
    /// Any actively used context instance should implement this interface, to aggregate updates.
    /// </summary>
    public interface IContextAdapter
    {
        /// <summary>
        /// Takes the new property set as one dictionary in a single call.
        /// </summary>
        void SetProperties(Dictionary<string, object> newProperties);
    }
}
