/*
 * Describes a stored state node with read-only members: its key, its main context key, its widget
 * states and its child mementos, which together form a tree.
 */
using System.Collections.Generic;

namespace Ace.Core.State
{
    public interface IStateNodeMemento
    {
        string Key { get; }

        string MainContextKey { get; }

        IReadOnlyDictionary<string, object> WidgetStates { get; }

        IReadOnlyList<IStateNodeMemento> ChildNodes { get; }
    }
}
