using System.Collections.Generic;

namespace Ace.Core.Context.Behaviours
{
    /// <summary>
    /// Context behaviours should provide a query layer for services to find specific behaviours or associated lists.
    /// </summary>
    public interface IAttachedContextBehaviourProvider
    {
        /// <summary>
        /// Number of attached behaviours held, across every context.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Returns all keys in the provider.
        /// </summary>
        /// <returns></returns>
        IEnumerable<string> GetAllBehaviourKeys();

        /// <summary>
        /// Narrows the keys to one context; an ICollection is returned, so its Count is available
        /// without enumerating.
        /// </summary>
        ICollection<string> GetAllBehaviourKeysForContext(string contextkey);

        /// <summary>
        /// Determines if an instance of a behavioural context instance is contained within the provider.
        /// </summary>
        /// <param name="behaviourKey">The key of the behaviour.</param>
        /// <returns></returns>
        bool Contains(string behaviourKey);

        /// <summary>
        /// Returns an instance of a context behaviour that was added. 
        /// </summary>
        /// <param name="behaviourKey">The key of the specified behaviour instance.</param>
        /// <returns></returns>
        IAttachedContextBehaviour Get(string behaviourKey);

        /// <summary>
        /// Checks if the provider has any attached behaviours by context.
        /// </summary>
        /// <param name="contextKey">The key of the context to be checked.</param>
        /// <returns></returns>
        bool HasAnyBehaviour(string contextKey);
    }
}
