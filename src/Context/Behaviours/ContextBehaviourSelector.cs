namespace Ace.Core.Context.Behaviours
{
	/// <summary>
	/// Selects the contexts that a configured behaviour attaches to.
	/// </summary>
	public class ContextBehaviourSelector
	{
	}
}
