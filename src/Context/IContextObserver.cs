/*
 * Declares an observer that lists the context properties it watches and receives change
 * notifications.
 */
using System.Collections.Generic;

namespace Ace.Core.Context
{
    public interface IContextObserver
    {
        List<string> InterestedContextProperties { get; }

        void NotifyContextChanged(ContextChangedEventArgs contextChangedArgs);
    }
}
