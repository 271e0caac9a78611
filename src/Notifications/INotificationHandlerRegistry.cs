/*
 * Declares a notifier to which notification handlers can be added and from which they can be
 * removed.
 */
namespace Ace.Core.Notifications
{
    public interface INotificationHandlerRegistry : INotifier
    {
        void AddHandler(INotificationHandler handler);
        void RemoveHandler(INotificationHandler handler);
    }
}
