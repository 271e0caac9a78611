/*
 * Pairs a state node memento with a dictionary of properties.
 */
using System.Collections.Generic;

namespace Ace.Core.State
{
    public interface IStateSnapshot
    {
        IStateNodeMemento State { get; }

        Dictionary<string, object> Properties { get; }
    }
}
