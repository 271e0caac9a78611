using System;

namespace Ace.Core.Mediators
{
	using Core.Notifications;
	using Container;
	using Core.Proxies;
	using Foundations;

	/// <summary>
	/// Define the contract for mediators to facilitate communication between visual components and the model layer.
	/// </summary>
	public class Mediator :
	             IMediator,
	             INotificationHandler,
	             INotificationHandlerRegistry,
	             INotifier,
	             INotificationObserver,
	             IMediatorBuildContract
	{
		public const string NAME = "Mediator";

		private INotificationHandlerRegistry handlerRegistry;

		private IServiceProvider serviceContainer;

		protected string mediatorName;

		protected object viewComponent;

		public virtual string ServiceName
		{
			get { return mediatorName; }
			set { mediatorName = value; }
		}

		public virtual object ViewComponent
		{
			get { return viewComponent; }
			set { viewComponent = value; }
		}

		protected IServiceProvider Container
		{
			get
			{
				// Falls back to the global container unless one was injected first.
				if (serviceContainer == null)
				{
					serviceContainer = ReadonlyContainer.Instance;
				}

				return serviceContainer;
			}
		}

		private INotificationHandlerRegistry Registry
		{
			get
			{
				if (handlerRegistry == null)
				{
					handlerRegistry = (INotificationHandlerRegistry)Container.GetService(typeof(INotificationHandlerRegistry));
				}

				return handlerRegistry;
			}
		}

		public Mediator(string mediatorName, object viewComponent)
		{
			// A null name becomes NAME; unnamed mediators share it, and the register keeps only
			// the first.
			this.mediatorName = mediatorName ?? NAME;
			this.viewComponent = viewComponent;
		}

		/// <summary>
		/// List all notifications this <see cref="Mediator"/> is interested in.
		/// <para>
		/// Automatically called by the framework when the mediator is registered with the view.
		/// </para>
		/// </summary>
		/// <returns>Array with notification names.</returns>
		public virtual string[] ListNotificationInterests()
		{
			// By default there are no interests, so registration subscribes to nothing.
			return new string[0];
		}

		/// <summary>
		/// Handle notification.
		/// <para>
		/// Called by the framework when the mediator observes a notification.
		/// </para>
		/// </summary>
		/// <param name="notification"></param>
		public virtual void HandleNotification(INotification notification)
		{ }

		/// <summary>
		/// Called by the framework when the mediator is registered with the view.
		/// </summary>
		public virtual void OnRegister()
		{ }

		/// <summary>
		/// Called by the framework when the mediator is removed from the view
		/// </summary>
		public virtual void OnRemove()
		{ }

		public void SendNotification(string notificationName, object body, string type)
		{
			// Sent through the registry; the type is passed on unchanged.
			Registry.SendNotification(notificationName, body, type);
		}

		protected IProxy RetrieveProxy(string proxyName)
		{
			return (IProxy)Container.GetAliasedService(proxyName);
		}

		public void AddHandler(INotificationHandler handler)
		{
			// The hook runs after the registry has accepted the handler.
			Registry.AddHandler(handler);
			OnNotificationHandlerAdded(handler);
		}

		public void RemoveHandler(INotificationHandler handler)
		{
			Registry.RemoveHandler(handler);
			OnNotificationHandlerRemoved(handler);
		}

		protected virtual void OnNotificationHandlerAdded(INotificationHandler notificationHandler)
		{ }

		protected virtual void OnNotificationHandlerRemoved(INotificationHandler notificationHandler)
		{ }

		void INotificationObserver.ObserveNotification(INotification notification)
		{
			HandleNotification(notification);
		}

		#region Overrides of IMediatorBuildContract

		void IMediatorBuildContract.SetContainer(IServiceProvider container)
		{
			// The first container wins. Once the Container getter has loaded the global one,
			// injection is ignored.
			if (serviceContainer != null)
			{
				return;
			}

			serviceContainer = container;
		}

		void IMediatorBuildContract.SetNotificationHandlerRegistry(INotificationHandlerRegistry registry)
		{
			if (handlerRegistry != null)
			{
				return;
			}

			// The first registry wins, including one loaded lazily by Registry.
			handlerRegistry = registry;
		}

		#endregion
	}
}
