/*
 * Declares reporting an interaction by name and value, with a reporter passed along.
 */
namespace Ace.Core.Interactions
{
    public interface IInteractionReporter
    {
        void ReportInteraction(string name, object value, IInteractionReporter reporter);
    }
}
