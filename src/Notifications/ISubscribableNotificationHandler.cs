/*
 * Declares a notification handler that lists its subscribed notification names and lets a handler
 * delegate be added for a name or removed by name.
 */
namespace Ace.Core.Notifications
{
    public interface ISubscribableNotificationHandler : INotificationHandler
    {
        string[] SubscribedNotifications { get; }

        void AddNotification(string notificationName, NotificationHandlerDelegate handler);

        void RemoveNotification(string notificationName);
    }
}
