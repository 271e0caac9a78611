/*
 * Declares a visitor that is applied to one state node.
 */
namespace Ace.Core.State
{
    public interface IStateNodeVisitor
    {
        void Visit(IStateNode node);
    }
}
