/*
 * Exposes the key of a behaviour and the key of its context.
 */
namespace Ace.Core.Context.Behaviours
{
    public interface IContextBehaviourState
    {
        string BehaviourKey { get; }

        string ContextKey { get; }
    }
}
