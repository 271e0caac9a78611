/*
 * Declares a host that is given the receiver for its interactions.
 */
namespace Ace.Core.Interactions
{
    public interface IInteractionHost
    {
        void SetInteractionReceiver(IInteractionReceiver interactionReceiver);
    }
}
