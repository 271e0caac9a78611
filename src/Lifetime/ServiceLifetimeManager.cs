namespace Ace.Core.Lifetime
{
	using Configuration;

	/// <summary>
	/// Base class of the lifetime managers of services: a coordinator starts one only when it isn't already active with a
	/// managed key, and destroys it rather than deactivating it when its step stops.
	/// </summary>
	public abstract class ServiceLifetimeManager : AbstractLifetimeManager
	{
		protected ServiceLifetimeManager(IConfigurationCreationStrategy creationStrategy)
			: base(creationStrategy)
		{
		}
	}
}
