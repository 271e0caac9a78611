/*
 * Declares the handling of a single notification.
 */
namespace Ace.Core.Notifications
{
    public interface INotificationHandler
    {
        void HandleNotification(INotification notification);
    }
}
