/*
 * Adds a settable widget identifier and a read-only created flag to a lifetime manager.
 */
namespace Ace.Core.Lifetime
{
    public interface IWidgetLifetimeManager : ILifetimeManager
    {
        bool IsCreated { get; }

        string WidgetId { get; set; }
    }
}
