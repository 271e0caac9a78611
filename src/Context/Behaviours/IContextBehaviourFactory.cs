namespace Ace.Core.Context.Behaviours
{
    /// <summary>
    /// Behaviour creator providing a simple access point for behaviour creation from a configuration.
    /// </summary>
    public interface IContextBehaviourFactory
    {
        /// <summary>
        /// Takes only the type alias, not the whole configuration.
        /// </summary>
        IContextBehaviour Build(string typeAlias);
    }
}
