/*
 * Declares a callback that handles one notification.
 */
namespace Ace.Core.Notifications
{
    public delegate void NotificationHandlerDelegate(INotification notification);
}
