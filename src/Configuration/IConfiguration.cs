using System.Collections.Generic;

namespace Ace.Core.Configuration
{
    public delegate IConfiguration CreateConfigurationDelegate();

    /// <summary>
    /// Marker interface with no members; it only gives a type to configuration objects, such as
    /// those CreateConfigurationDelegate returns.
    /// </summary>
    public interface IConfiguration
    {
    }

    /// <summary>
    /// Configuration instance attached to a service Component
    /// </summary>
    public interface IInitialisableConfiguration
    {
        string ParentName { get; set; }

        /// <summary>
        /// Initialisation method for configuration based on the presenter model
        /// </summary>
        /// <param name="customisationModel">The injected customisation model.</param>
        /// <param name="actionProperties"></param>
        ///  The defined action properties, a static instance should be maintained currently.
        void Initialise(object customisationModel, Dictionary<string, object> actionProperties);

        /// <summary>
        /// Lets the action properties be replaced apart from Initialise, which also receives them.
        /// </summary>
        void SetActionProperties(Dictionary<string, object> actionProperties);
    }

    /// <summary>
    /// Configuration instance that is attached to a service configuration.
    /// </summary>
    public interface IInitialisableServiceConfiguration
    {
        /// <summary>
        /// Unlike IInitialisableConfiguration, this one is initialised from the customisation model
        /// alone, with no action properties.
        /// </summary>
        string ParentName { get; set; }

        /// <summary>
        /// Initialisation method for configuration based on the presenter model
        /// </summary>
        /// <param name="customisationModel">The injected customisation model.</param>
        void Initialise(object customisationModel);
    }

    /// <summary>
    /// Carries what IStateNodeCreationStrategy receives to build a state node.
    /// </summary>
    public interface IStateEssentialConfiguration
    {
        string StateNodeKey { get; }

        bool IsPage { get; }
    }
}
