/*
 * Declares a receiver that takes the concrete PlatformInteraction class rather than its interface.
 */
namespace Ace.Core.Interactions
{
    public interface IInteractionReceiver
    {
        void ReceiveInteraction(PlatformInteraction interaction);
    }
}
