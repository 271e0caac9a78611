using Ace.Core.Notifications;

namespace Ace.Core.Observers
{
    /// <summary>
    /// An Observer Register should manage any necessary functions in which an observer can listen to another class for updates.
    /// </summary>
    public interface IObserverRegister
    {
        void RegisterObserver(string notificationName, IObserver observer);

        /// <summary>
        /// Removal goes by notification name and the observer's notify context, not by IObserver
        /// instance; see CompareNotifyContext.
        /// </summary>
        void RemoveObserver(string notificationName, object notifyContext);

        void NotifyObservers(INotification notification);
    }
}
