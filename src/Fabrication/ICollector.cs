/*
 * Declares a collector that receives a notification through its Collect method.
 */
using Ace.Core.Notifications;

namespace Ace.Core.Fabrication
{
    public interface ICollector
    {
        void Collect(INotification notification);
    }
}
