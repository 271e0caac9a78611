/*
 * Declares a disposable notifier that sends a named notification with a body.
 */
using System;

namespace Ace.Core.Lifetime
{
    public interface ILifetimeNotifier : IDisposable
    {
        void Notify(string notificationName, object notificationBody);
    }
}
