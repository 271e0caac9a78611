using System.Collections.Generic;

namespace Ace.Core.Context.Behaviours
{
    /// <summary>
    /// The Context Behaviours Manager maintains and tracks active context behaviours, allowing configuration generation and behaviour attachment / detachment management.
    /// </summary>
    public interface IContextBehaviourManager
    {
        /// <summary>
        /// Returns an instance of a context behaviour that was attached. 
        /// </summary>
        /// <param name="behaviourKey">The key of the specified behaviour instance.</param>
        /// <returns></returns>
        IAttachedContextBehaviour Get(string behaviourKey);

        /// <summary>
        /// Attaches a new Behaviour configuration instance identified by the specified key, to the target specified within the configuration.
        /// </summary>
        /// <remarks>By default properties specified in the configuration will override anything if one of the same name is specified in the existing configuration.</remarks>
        /// <param name="behaviourKey">The identifying key of the configured behaviour.</param>
        /// <returns></returns>
        bool TryAttach(string behaviourKey);

        /// <summary>
        /// Attaches a new Behaviour configuration instance where the configuration is fully specified.
        /// </summary>
        /// <param name="configuration">The configuration for the behaviour.</param>
        /// <returns></returns>
        bool TryAttachCustom(IContextBehaviorConfiguration configuration);

        /// <summary>
        /// Checks if a behaviour is attached.
        /// </summary>
        /// <param name="behaviourKey">The key of the behaviour to be checked.</param>
        /// <returns></returns>
        bool IsAttached(string behaviourKey);

        /// <summary>
        /// Detaches the specified behaviour from its relevant context.
        /// </summary>
        /// <param name="behaviourKey">The key of the behaviour to be removed.</param>
        /// <returns></returns>
        bool Detach(string behaviourKey);

        /// <summary>
        /// Detaches all behaviours that have been attached to the specified context.
        /// </summary>
        /// <remarks>Generally used for Widget management.</remarks>
        /// <param name="contextKey">The key of the context for which all behaviours will be removed.</param>
        void DetachAllForContext(string contextKey);

        /// <summary>
        /// From a bas line configuration, build a new configuration with overriden values as specified.
        /// </summary>
        /// <remarks>If the properties contain the same key as one in the base properties, then the base value will be overriden. To decorate specify both properties.</remarks>
        /// <param name="behaviourKey">The key of the behaviour to replace.</param>
        /// <param name="properties">The properties to add or override to the existing behaviour properties.</param>
        /// <returns></returns>
        IContextBehaviorConfiguration BuildModifiedConfiguration(string behaviourKey, Dictionary<string, object> properties);
    }
}
