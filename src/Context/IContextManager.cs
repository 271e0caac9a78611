using System.Collections.Generic;

namespace Ace.Core.Context
{
    /// <summary>
    /// The context manager manages contexts behind the scenes allowing for basic creation or destruction.
    /// </summary>
    public interface IContextManager
    {
        IWritableContext Get(string key);

        IWritableContext Create(string key, IWritableContext parent, Dictionary<string, object> properties);

        /// <summary>
        /// Same as Create, but with no starting properties.
        /// </summary>
        IWritableContext CreateEmpty(string key, IWritableContext parent);

        /// <summary>
        /// Returns a bool, so callers can tell whether the key was destroyed.
        /// </summary>
        bool Destroy(string key);
    }
}
