/*
 * Declares the setup calls that give a mediator a service provider and a notification handler
 * registry.
 */
using System;
using Ace.Core.Notifications;

namespace Ace.Core.Mediators
{
    public interface IMediatorBuildContract
    {
        void SetContainer(IServiceProvider container);

        void SetNotificationHandlerRegistry(INotificationHandlerRegistry registry);
    }
}
