/*
 * Describes one behaviour configuration as a key, a selector, a type alias and a property
 * dictionary.
 */
using System.Collections.Generic;

namespace Ace.Core.Context.Behaviours
{
    public interface IContextBehaviorConfiguration
    {
        string Key { get; }

        ContextBehaviourSelector Selector { get; }

        string TypeAlias { get; }

        Dictionary<string, object> Properties { get; }
    }
}
