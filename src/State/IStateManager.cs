/*
 * Exposes the state tree and creates a snapshot for the page.
 */
namespace Ace.Core.State
{
    public interface IStateManager
    {
        IStateTree Tree { get; }

        IStateSnapshot CreatePageSnapshot();
    }
}
