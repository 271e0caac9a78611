using System;
using Ace.Core.Collections;

namespace Ace.Core.Context
{
    /// <summary>
    /// Component Context instance that allows the for lookup of custom or context bound resources
    /// </summary>
    public interface IContext : IReadOnlyProperties, IObservableContext, IDisposable
    {
        /// <summary>
        /// The key that IContextProvider.GetContext and IContextRegister.UnregisterContext take.
        /// </summary>
        string ContextKey { get; }
    }
}
