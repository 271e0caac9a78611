/*
 * Builds a new state node from an essential configuration and a parent node.
 */
using Ace.Core.Configuration;

namespace Ace.Core.State
{
    public interface IStateNodeCreationStrategy
    {
        IStateNode BuildNewStateNode(IStateEssentialConfiguration nodeKey, IStateNode parent);
    }
}
