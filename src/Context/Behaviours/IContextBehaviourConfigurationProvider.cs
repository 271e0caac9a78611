/*
 * Declares read-only queries over registered context behaviour configurations: a count, a presence
 * check and lookup by key, all behaviour keys, and the behaviour keys for one page.
 */
using System.Collections.Generic;

namespace Ace.Core.Context.Behaviours
{
    /// <summary>
    /// Context Behaviour Configurations provider for querying configurations.
    /// </summary>
    public interface IContextBehaviourConfigurationProvider
    {
        int Count { get; }

        bool Contains(string key);

        IContextBehaviorConfiguration Get(string key);

        IEnumerable<string> GetAllBehaviourKeys();

        ICollection<string> GetAllBehaviourKeysForPage(string pageName);
    }
}
