/*
 * Extends the mediator build contract with setting an interaction relay and initialising event
 * maps.
 */
using Ace.Core.Interactions;

namespace Ace.Core.Mediators
{
    public interface IBaseMediatorBuildContract : IMediatorBuildContract
    {
        void SetInteractionRelay(IInteractionRelay interactionRelay);

        void InitialiseEventMaps();
    }
}
