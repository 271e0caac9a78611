/*
 * Combines notifying and notification handling with the lifecycle calls Start, Create, Activate,
 * Deactivate and Destroy.
 */
using Ace.Core.Notifications;

namespace Ace.Core.Lifetime
{
    public interface ILifetimeManager : ILifetimeNotifier, INotifier, IObservableNotificationHandler
    {
        void Start();
        void Create();
        void Activate();
        void Deactivate();
        void Destroy();
    }
}
