namespace Ace.Core.Context.Behaviours
{
    public interface IAttachedContextBehaviourRegister
    {
        /// <summary>
        /// Add takes the keys from the record itself, while Remove needs only the behaviour key.
        /// </summary>
        void Add(IAttachedContextBehaviour attachedBehaviour);

        void Remove(string behaviourKey);

        /// <summary>
        /// Detaches all behaviours that have been attached to the specified context.
        /// </summary>
        /// <remarks>Generally used for Widget management.</remarks>
        /// <param name="contextKey">The key of the context for which all behaviours will be removed.</param>
        void RemoveAllBehavioursForContext(string contextKey);
    }
}
