using Ace.Container;
using Ace.Logging;

namespace Ace.Core
{
	using Locking;
	using Mediators;
	using Notifications;

	/// <summary>
	/// Starts the library: builds its notification registries, mediator register and lock stack and registers them in the
	/// container.
	/// </summary>
	public class LibraryActivator : ILibraryActivator
	{
		private IContainer container;

		/// <summary>
		/// Keeps the container that the services are read from and registered in.
		/// </summary>
		/// <param name="container">The host's container.</param>
		public void SetContainer(IContainer container)
		{
			this.container = container;
		}

		/// <summary>
		/// Builds the broadcast registry, the notification handler registry (with the host's logger), the mediator
		/// register and the locking manager, and registers them in the container.
		/// </summary>
		public void Initialise()
		{
			var logger = (ILogger)container.GetService(typeof(ILogger));

			var observerRegistry = new NotificationObserverRegistry();
			var handlerRegistry = new NotificationHandlerRegistry(logger, observerRegistry);
			var mediatorRegister = new MediatorRegister(observerRegistry);

			container.Register(typeof(INotificationObserverRegistry), observerRegistry);
			container.Register(typeof(INotificationHandlerRegistry), handlerRegistry);
			container.Register(typeof(INotifier), handlerRegistry);
			container.Register(typeof(IMediatorRegister), mediatorRegister);
			container.Register(typeof(ILockingManager), new LockingManager());
		}
	}
}
