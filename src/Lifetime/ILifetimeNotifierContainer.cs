/*
 * Declares a disposable container that sends one notification to all of its members.
 */
using System;

namespace Ace.Core.Lifetime
{
    public interface ILifetimeNotifierContainer : IDisposable
    {
        void NotifyAll(string notificationName, object notificationBody);
    }
}
