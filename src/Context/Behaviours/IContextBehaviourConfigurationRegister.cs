namespace Ace.Core.Context.Behaviours
{
    /// <summary>
    /// Context Behaviour Configurations register for adding or removing configurations.
    /// </summary>
    public interface IContextBehaviourConfigurationRegister
    {
        void Register(IContextBehaviorConfiguration configuration);

        /// <summary>
        /// Unregister takes the same key as IContextBehaviorConfiguration.Key.
        /// </summary>
        void Unregister(string key);
    }
}
