/*
 * Declares a builder of pending context changes: Set and Remove return the builder so that calls
 * can be chained, Result exposes the collected dictionary, and IsValid checks it against a target
 * context.
 */
using System.Collections.Generic;

namespace Ace.Core.Context
{
    public interface IContextUpdateManager
    {
        object this[string key] { get; set; }

        Dictionary<string, object> Result { get; }

        IContextUpdateManager Set(string key, object value);

        IContextUpdateManager Remove(string key);

        bool Contains(string key);

        bool IsValid(IContext targetContext);
    }
}
