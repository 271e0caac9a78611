/*
 * Records one context property change as its name, previous value and new value.
 */
namespace Ace.Core.Context
{
    public interface IContextPropertyChange
    {
        string PropertyName { get; }

        object PreviousValue { get; }

        object NewValue { get; }
    }
}
