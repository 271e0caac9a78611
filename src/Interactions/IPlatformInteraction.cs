/*
 * Exposes an interaction's name, its value and the reporter it came from.
 */
namespace Ace.Core.Interactions
{
    public interface IPlatformInteraction
    {
        string Name { get; }

        object Value { get; }

        IInteractionReporter Reporter { get; }
    }
}
