/*
 * Registers and unregisters observers for each notification name, and is itself both a notifier
 * and a notification handler.
 */
namespace Ace.Core.Notifications
{
    public interface INotificationObserverRegistry : INotifier, INotificationHandler
    {
        void Register(string notificationName, INotificationObserver observer);
        void Unregister(string notificationName, INotificationObserver observer);
    }
}
