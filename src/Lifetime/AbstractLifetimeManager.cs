using System;
using System.Collections.Generic;

namespace Ace.Core.Lifetime
{
	using Configuration;
	using Notifications;

	/// <summary>
	/// Base class used to implement the behavior of a ILifetimeManager.
	/// </summary>
	public abstract class AbstractLifetimeManager :
	                      ILifetimeManager,
	                      ILifetimeNotifier,
	                      IDisposable,
	                      INotifier,
	                      IObservableNotificationHandler,
	                      ISubscribableNotificationHandler,
	                      INotificationHandler,
	                      ILifetimeStateController
	{
		/// <summary>
		/// Resolved once, from the global container, in the constructor. Create and Destroy send
		/// through it directly; every other notification goes through Notify and OnNotify.
		/// </summary>
		private readonly INotifier notifier;
		private readonly NotificationMap notificationMap;
		protected readonly IConfigurationCreationStrategy creationStrategy;
		private LifetimeState lifetimeState;

		/// <summary>
		/// The notification name that should signal the creation of an object implementing the ILifetimeManager.
		/// </summary>
		protected abstract string CreationNotification { get; }

		/// <summary>
		/// The activation notification name for the manager.
		/// </summary>
		protected abstract string ActivationNotification { get; }

		/// <summary>
		/// The deactivation notification name for the manager.
		/// </summary>
		protected abstract string DeactivationNotification { get; }

		/// <summary>
		/// The destruction notification name for the manager.
		/// </summary>
		protected abstract string DestructionNotification { get; }

		/// <summary>
		/// Defines when to the LifetimeManager is available for sanity purposes.
		/// </summary>
		protected abstract bool IsAvailable { get; }

		/// <summary>
		/// Notifies listeners that the LifetimeManager has broadcasted a notification.
		/// </summary>
		/// <param name="notification"></param>
		protected abstract void OnNotify(INotification notification);

		/// <summary>
		/// Settable so the state can be swapped from outside. The Should* checks and ManagedKey
		/// always read whichever instance is current.
		/// </summary>
		public LifetimeState LifetimeState { get => lifetimeState; set => lifetimeState = value; }

		protected string ManagedKey
		{
			get { return lifetimeState.ManagedKey; }
			set { lifetimeState.ManagedKey = value; }
		}

		/// <summary>
		/// Specifies when to create the widget: a creation strategy exists and the widget isn't available yet.
		/// </summary>
		private bool ShouldCreate
		{
			// With no creation strategy, Create is always a no-op.
			get { return creationStrategy != null && !IsAvailable; }
		}

		/// <summary>
		/// Specifies when to activate the widget.
		/// </summary>
		protected virtual bool ShouldActivate
		{
			// An empty activation name means Activate does nothing and WasActivatedHere stays
			// false, so Deactivate also skips.
			get { return IsAvailable && !lifetimeState.WasActivatedHere && !string.IsNullOrEmpty(ActivationNotification); }
		}

		/// <summary>
		/// Specifies when to deactivate the widget.
		/// </summary>
		private bool ShouldDeactivate
		{
			get { return IsAvailable && lifetimeState.WasActivatedHere; }
		}

		/// <summary>
		/// Specifies when to destroy the widget.
		/// </summary>
		protected virtual bool ShouldDestroy
		{
			// Only a widget created by this manager is destroyed; one made elsewhere is left
			// alone.
			get { return IsAvailable && lifetimeState.WasCreatedHere; }
		}

		/// <summary>
		/// A collection of notifications to which it registered.
		/// </summary>
		public string[] SubscribedNotifications => notificationMap.Keys;

		// expose the add and remove events to the observer registry
		event EventHandler<NotificationHandlerEventArgs> IObservableNotificationHandler.NotificationAdded
		{
			add { notificationMap.HandlerAdded += value; }
			remove { notificationMap.HandlerAdded -= value; }
		}

		event EventHandler<NotificationHandlerEventArgs> IObservableNotificationHandler.NotificationRemoved
		{
			add { notificationMap.HandlerRemoved += value; }
			remove { notificationMap.HandlerRemoved -= value; }
		}

		protected AbstractLifetimeManager(IConfigurationCreationStrategy creationStrategy)
		{
			notifier = (INotifier)Container.ReadonlyContainer.Instance.GetService(typeof(INotifier));
			this.creationStrategy = creationStrategy;

			lifetimeState = new LifetimeState();
			notificationMap = new NotificationMap();
		}

		#region Register and Unregister Notifications

		/// <summary>
		/// Adds a new notification to the notifier.
		/// </summary>
		/// <remarks>
		/// The delegate will be invoked whenever a notification is sent with the given name.
		/// </remarks>
		/// <param name="notificationName">The notification to listen for.</param>
		/// <param name="handler">The method that will be invoked when the notification is sent.</param>
		public void AddNotification(string notificationName, NotificationHandlerDelegate handler)
		{
			notificationMap.Add(notificationName, handler);
		}

		/// <summary>
		/// Removes a previously added notification.
		/// </summary>
		/// <remarks>
		/// Any subsequently sent notification will not invoke the handler.
		/// </remarks>
		/// <param name="notificationName">The notification to remove.</param>
		public void RemoveNotification(string notificationName)
		{
			notificationMap.Remove(notificationName);
		}

		/// <summary>
		/// Forwards the notification onto the notification map.
		/// </summary>
		/// <param name="notification">The broadcasted notification to observe.</param>
		public void HandleNotification(INotification notification)
		{
			notificationMap.HandleNotification(notification);
		}

		#endregion

		#region Notification Methods (INotifier implementation)

		/// <summary>
		/// The type argument is ignored. Routing through Notify drops the notification while
		/// unavailable and tags it with ManagedKey.
		/// </summary>
		void INotifier.SendNotification(string notificationName, object notificationBody, string type)
		{
			Notify(notificationName, notificationBody);
		}

		#endregion

		/// <summary>
		/// Makes a <see cref="ILifetimeManager"/> available for use.
		/// <remarks>
		/// This is a convenience for calling <see cref="Create"/> and <see cref="Activate"/> in sequence.
		/// </remarks>
		/// </summary>
		public void Start()
		{
			// Activate runs even when Create did nothing, and still depends on IsAvailable.
			Create();
			Activate();
		}

		/// <summary>
		/// Instantiates the widget if it isn't available yet but doesn't activate it.
		/// </summary>
		public void Create()
		{
			if (!ShouldCreate)
			{
				return;
			}

			var configuration = creationStrategy.CreateConfiguration();
			// A null configuration leaves no flag set and sends nothing, so a later Create tries
			// again.
			if (configuration == null)
			{
				return;
			}

			// The hook runs before WasCreatedHere is set and before the creation notification goes
			// out.
			OnConfigurationCreated(configuration);

			lifetimeState.WasCreatedHere = true;

			// ShouldCreate required IsAvailable to be false. Notify would drop this while that is
			// still so, hence the shared notifier.
			notifier.SendNotification(CreationNotification, configuration, null);
		}

		protected virtual void OnConfigurationCreated(IConfiguration configuration)
		{ }

		/// <summary>
		/// Activates the widget and announces its activation through its activation notification.
		/// </summary>
		public void Activate()
		{
			if (!ShouldActivate)
			{
				return;
			}

			// Set before OnActivate, so a re-entrant Activate from an override returns early.
			lifetimeState.WasActivatedHere = true;

			OnActivate();
		}

		protected virtual void OnActivate()
		{
			// Dropped silently if the widget is unavailable.
			Notify(ActivationNotification, null);
		}

		/// <summary>
		/// Notifies the LifetimeManager.
		/// </summary>
		/// <param name="notificationName">Identifier for the delegate listener.</param>
		/// <param name="notificationBody">The context of the notification.</param>
		public void Notify(string notificationName, object notificationBody)
		{
			// Unavailable or unnamed notifications are dropped without error.
			if (!IsAvailable || string.IsNullOrEmpty(notificationName))
			{
				return;
			}

			INotification notification = new Notification(notificationName, notificationBody, ManagedKey);
			OnNotify(notification);
		}

		/// <summary>
		/// Deactivates the widget.
		/// </summary>
		public void Deactivate()
		{
			if (!ShouldDeactivate)
			{
				return;
			}

			// Cleared before notifying, so handlers already see the widget as inactive.
			lifetimeState.WasActivatedHere = false;
			Notify(DeactivationNotification, null);
		}

		/// <summary>
		/// Destroys the widget.
		/// </summary>
		public void Destroy()
		{
			if (!ShouldDestroy)
			{
				return;
			}

			// Deactivating first makes the deactivation notification precede destruction; it is a
			// no-op if not activated here.
			Deactivate();

			lifetimeState.WasCreatedHere = false;

			// Unlike creation, which passes null, destruction passes ManagedKey as the type
			// argument.
			notifier.SendNotification(DestructionNotification, null, ManagedKey);

			OnDestroy();
		}

		protected virtual void OnDestroy()
		{ }

		/// <summary>
		/// Disposes of the widget.
		/// </summary>
		public void Dispose()
		{
			// Destroy only acts when ShouldDestroy holds; OnDispose always runs.
			Destroy();
			OnDispose();
		}

		protected virtual void OnDispose()
		{ }

		protected void AttachToHandlerRegistry(INotificationHandlerRegistry register)
		{
			// A null registry is ignored, as in detach.
			if (register == null)
			{
				return;
			}

			register.AddHandler(this);
		}

		protected void DetachFromHandlerRegistry(INotificationHandlerRegistry register)
		{
			if (register == null)
			{
				return;
			}

			register.RemoveHandler(this);
		}
	}
}
