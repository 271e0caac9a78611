/*
 * Adds evaluation of a single interaction to the interaction handler register.
 */
namespace Ace.Core.Interactions.Coordinator
{
    public interface IPlatformInteractionCoordinator : IPlatformInteractionRegister
    {
        void EvaluateInteraction(IPlatformInteraction interaction);
    }
}
