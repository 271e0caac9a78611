using Ace.Core.Notifications;

namespace Ace.Core.Interactions.Processor
{
    /// <summary>
    /// Interaction Processors relay data from local code into processing code.
    /// </summary>
    public interface IInteractionProcessor
    {
        /// <summary>
        /// Has a setter, unlike IMediator.ServiceName, so it can be assigned after construction.
        /// </summary>
        string ServiceName { get; set; }

        void SetInteractionRelay(IInteractionRelay processorRelay);

        void HandleInteraction(INotification interaction);

        bool IsInterestedInInteraction(string interactionName);
    }
}
