/*
 * Declares adding observers to a context and removing them, with a separate ongoing variant for
 * adding.
 */
namespace Ace.Core.Context
{
    public interface IObservableContext
    {
        void AddObserver(IContextObserver observer);
        void AddOngoingObserver(IContextObserver observer);
        void RemoveObserver(IContextObserver observer);
    }
}
