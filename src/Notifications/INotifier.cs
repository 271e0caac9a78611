/*
 * Declares sending a notification built from a name, a body and a type.
 */
namespace Ace.Core.Notifications
{
    public interface INotifier
    {
        void SendNotification(string notificationName, object body, string type);
    }
}
