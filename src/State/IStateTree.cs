/*
 * Exposes the application and page nodes and registers the page node.
 */
namespace Ace.Core.State
{
    public interface IStateTree
    {
        IStateNode Application { get; }

        IStateNode Page { get; }

        void RegisterPageNode(IStateNode page);
    }
}
