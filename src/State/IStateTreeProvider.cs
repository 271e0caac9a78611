/*
 * Declares a provider that returns a state tree.
 */
namespace Ace.Core.State
{
    public interface IStateTreeProvider
    {
        IStateTree GetStateTree();
    }
}
