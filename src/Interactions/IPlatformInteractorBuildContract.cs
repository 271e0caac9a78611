/*
 * Declares the call that gives an interactor its interaction coordinator.
 */
using Ace.Core.Interactions.Coordinator;

namespace Ace.Core.Interactions
{
    public interface IPlatformInteractorBuildContract
    {
        void SetInteractionCoordinator(IPlatformInteractionCoordinator coordinator);
    }
}
