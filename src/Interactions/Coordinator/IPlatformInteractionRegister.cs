/*
 * Declares a register that keeps interaction handlers by interaction name, with a check for
 * whether any handlers exist, adding and removing a handler, and clearing every handler.
 */
namespace Ace.Core.Interactions.Coordinator
{
    public interface IPlatformInteractionRegister
    {
        bool HasHandlersForInteraction(string interactionName);

        void AddInteractionHandler(string interactionName, PlatformInteractionHandlerDelegate interactionHandler);

        void RemoveInteractionHandler(string interactionName, PlatformInteractionHandlerDelegate interactionHandler);

        void Clear();
    }
}
