/*
 * Declares a strategy that attaches a context behaviour from its configuration and returns the
 * attached record.
 */
namespace Ace.Core.Context.Behaviours
{
    public interface IAttachContextBehaviourStrategy
    {
        IAttachedContextBehaviour Attach(IContextBehaviour behaviour, IContextBehaviorConfiguration configuration);
    }
}
