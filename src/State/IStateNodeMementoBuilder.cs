/*
 * Converts a state node into a memento and restores a node from one.
 */
namespace Ace.Core.State
{
    public interface IStateNodeMementoBuilder
    {
        IStateNodeMemento Store(IStateNode node);

        IStateNode Restore(IStateNodeMemento state);
    }
}
