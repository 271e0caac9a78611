/*
 * Declares an observer that receives a single notification.
 */
namespace Ace.Core.Notifications
{
    public interface INotificationObserver
    {
        void ObserveNotification(INotification notification);
    }
}
