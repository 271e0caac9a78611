using System.Collections.Generic;
using Ace.Foundations;

namespace Ace.Core.Notifications
{
	/// <summary>
	/// Maps notification names to handler delegates and dispatches notifications to the handler registered for their name.
	/// </summary>
	public class NotificationMap : INotificationHandler
	{
		/// <summary>
		/// Mapping between notification name and a notification handler, we have the ability to check handler existence in it.
		/// </summary>
		private readonly Dictionary<string, NotificationHandlerDelegate> handlers;

		/// <summary>
		/// Subscribers notified when a notification handler has been added to the mapping.
		/// </summary>
		private System.EventHandler<NotificationHandlerEventArgs> handlerAdded;

		/// <summary>
		/// Subscribers notified when a notification handler has been removed from the mapping.
		/// </summary>
		private System.EventHandler<NotificationHandlerEventArgs> handlerRemoved;

		/// <summary>
		/// Gets the internal collection of keys for registered notification handlers.
		/// </summary>
		public string[] Keys => EnumerableUtils.CastEnumerableOfStringToArray(handlers.Keys);

		/// <summary>
		/// Gets the items that are mapped.
		/// </summary>
		public int Count => handlers.Keys.Count;

		/// <summary>
		/// Event which would notify that a notification handler has been added to the mapping. The event is optional, without
		/// any registrar.
		/// </summary>
		public event System.EventHandler<NotificationHandlerEventArgs> HandlerAdded
		{
			add { handlerAdded += value; }
			remove { handlerAdded -= value; }
		}

		/// <summary>
		/// Event which would notify that a notification handler has been removed from the mapping. The event is optional,
		/// without any registrar.
		/// </summary>
		public event System.EventHandler<NotificationHandlerEventArgs> HandlerRemoved
		{
			add { handlerRemoved += value; }
			remove { handlerRemoved -= value; }
		}

		/// <summary>
		/// Creates an instance of NotificationMap.
		/// </summary>
		public NotificationMap()
		{
			handlers = new Dictionary<string, NotificationHandlerDelegate>();
		}

		/// <summary>
		/// Adds a notification handler to the internal mapping. The internal mapping is an associative array.
		/// We use a string key, because this is enough for our purposes right now and is the fastest search container.
		/// </summary>
		/// <param name="key">The key id for the handler in the internal associative array.</param>
		/// <param name="notificationHandler">
		/// The notification handler which would execute any conditional notification handling.
		/// </param>
		public void Add(string key, NotificationHandlerDelegate notificationHandler)
		{
			// One handler per name: an empty key, a null handler or an existing name is ignored,
			// and Remove must come first to replace one.
			if (string.IsNullOrEmpty(key) || notificationHandler == null || Contains(key))
			{
				return;
			}

			handlers[key] = notificationHandler;

			// HandlerAdded fires only when an entry was actually added.
			InvokeHandler(handlerAdded, key);
		}

		/// <summary>
		/// Removes a notification handler from the internal mapping.
		/// </summary>
		/// <param name="key">The key id of the handler associated with the internal array.</param>
		public void Remove(string key)
		{
			if (!Contains(key))
			{
				return;
			}

			handlers.Remove(key);

			// HandlerRemoved fires after the entry is gone, and only if it existed.
			InvokeHandler(handlerRemoved, key);
		}

		/// <summary>
		/// Retrieves a existing notification handler in the internal mapping.
		/// </summary>
		/// <param name="key">The key id for the handler in the internal array.</param>
		/// <returns>The notification handler.</returns>
		public NotificationHandlerDelegate Retrieve(string key)
		{
			if (!Contains(key))
			{
				return null;
			}

			return handlers[key];
		}

		/// <summary>
		/// Checks for existence of a notification handler in the internal array.
		/// </summary>
		/// <param name="key">The id key for the notification handler.</param>
		/// <returns>A valid state, whether the handler exists or not.</returns>
		public bool Contains(string key)
		{
			// A null or empty key is never contained, which keeps it away from the dictionary
			// lookup.
			return !string.IsNullOrEmpty(key) && handlers.ContainsKey(key);
		}

		/// <summary>
		/// Invokes the handler registered for the name of the notification, if there is one.
		/// </summary>
		/// <param name="notification">The notification to observe and subsequently react to.</param>
		public void HandleNotification(INotification notification)
		{
			// The notification itself must not be null; an unmapped name is ignored.
			NotificationHandlerDelegate handler = Retrieve(notification.Name);
			if (handler == null)
			{
				return;
			}

			handler(notification);
		}

		/// <summary>
		/// Invokes event handler safely.
		/// </summary>
		/// <param name="handler">The event to subscribers.</param>
		/// <param name="notificationName">The filter on which to invoke the handler against.</param>
		private void InvokeHandler(System.EventHandler<NotificationHandlerEventArgs> handler, string notificationName)
		{
			// Having no subscribers is normal and simply skips the event.
			if (handler == null || string.IsNullOrEmpty(notificationName))
			{
				return;
			}

			handler(this, new NotificationHandlerEventArgs(notificationName));
		}
	}
}
