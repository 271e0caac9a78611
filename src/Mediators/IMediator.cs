/*
 * Combines notification handling, a handler registry and notification observation with a service
 * name, a settable view component, a list of notification interests, and hooks for registration
 * and removal.
 */
using Ace.Core.Notifications;

namespace Ace.Core.Mediators
{
    public interface IMediator : INotificationHandler, INotificationHandlerRegistry, INotificationObserver
    {
        string ServiceName { get; }

        object ViewComponent { get; set; }
        
        string[] ListNotificationInterests();

        void OnRegister();

        void OnRemove();
    }
}
