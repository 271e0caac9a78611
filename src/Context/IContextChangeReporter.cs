/*
 * Collects property changes for a context, either one change at a time, by comparing a previous
 * and a current property state, or from a parent's changes set against the current state. The
 * collected changes are then reported to a list of observers.
 */
using System.Collections.Generic;
using Ace.Core.Collections;

namespace Ace.Core.Context
{
    public interface IContextChangeReporter
    {
        void AddChange(string propertyName, object previousValue, object newValue);

        void AddChanges(IReadOnlyProperties previousState, IReadOnlyProperties currentState);

        void AddChangesFromParent(
            Dictionary<string, IContextPropertyChange> parentChanges,
            IReadOnlyProperties currentState
        );

        void Report(List<IContextObserver> observers);
    }
}
