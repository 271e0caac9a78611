/*
 * Pairs an attached behaviour with the behaviour and context keys it inherits from the state
 * interface.
 */
namespace Ace.Core.Context.Behaviours
{
    public interface IAttachedContextBehaviour : IContextBehaviourState
    {
        IContextBehaviour Behaviour { get; }
    }
}
