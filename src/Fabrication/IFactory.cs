/*
 * Declares a factory that builds from the notification it is given.
 */
using Ace.Core.Notifications;

namespace Ace.Core.Fabrication
{
    public interface IFactory
    {
        void Build(INotification notification);
    }
}
