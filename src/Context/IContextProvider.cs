using System.Collections.Generic;

namespace Ace.Core.Context
{
    /// <summary>
    /// If an instance needs access to contexts, they should implement this interface, allowing them to query the app for contexts
    /// </summary>
    public interface IContextProvider
    {
        /// <summary>
        /// Read side of the contexts; registration goes through IContextRegister, and
        /// IContextsProxy combines both.
        /// </summary>
        ICollection<string> GetAllKeys();

        bool Contains(string contextKey);

        IWritableContext GetContext(string contextKey);
    }
}
