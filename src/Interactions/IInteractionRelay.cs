/*
 * Declares a relay that holds interaction processors by key and passes interaction notifications
 * on. It can also say whether it is interested in an interaction name and whether it holds a
 * processor for a key.
 */
using Ace.Core.Interactions.Processor;
using Ace.Core.Notifications;

namespace Ace.Core.Interactions
{
    public interface IInteractionRelay
    {
        void AddInteractionProcessor(IInteractionProcessor processor);

        void RemoveInteractionProcessor(string key);

        void RelayInteraction(INotification interaction);

        bool IsInterestedInInteraction(string interactionName);

        bool ContainsProcessor(string key);
    }
}
