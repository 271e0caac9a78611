/*
 * Declares an observer that can be notified and compared against a notify context object.
 */
using Ace.Core.Notifications;

namespace Ace.Core.Observers
{
    public interface IObserver
    {
        void NotifyObserver(INotification notification);

        bool CompareNotifyContext(object obj);
    }
}
