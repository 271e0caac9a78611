using System;
using System.Collections.Generic;

namespace Ace.Core.Behaviours
{
    /// <summary>
    /// Component Behaviours allow for a component to be altered or extended by dynamic components, whilst remaining decoupled from the target
    /// </summary>
    /// <typeparam name="TFor">The type of target the behaviour is for</typeparam>
    public interface IBehaviour<TFor> : IDisposable
    {
        void Configure(Dictionary<string, object> properties);

        void Attach(TFor target);

        /// <summary>
        /// Detach names no target, so any reference needed to undo Attach has to be kept by the
        /// behaviour.
        /// </summary>
        void Detach();
    }
}
