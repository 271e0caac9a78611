/*
 * Declares a type that accepts the interaction relay it will use.
 */
namespace Ace.Core.Interactions
{
    public interface IInteractionObservable
    {
        void SetInteractionRelay(IInteractionRelay interactionRelay);
    }
}
