/*
 * Adds events for notification additions and removals to a handler whose notification
 * subscriptions can change.
 */
using System;

namespace Ace.Core.Notifications
{
    public interface IObservableNotificationHandler : ISubscribableNotificationHandler
    {
        event EventHandler<NotificationHandlerEventArgs> NotificationAdded;

        event EventHandler<NotificationHandlerEventArgs> NotificationRemoved;
    }
}
