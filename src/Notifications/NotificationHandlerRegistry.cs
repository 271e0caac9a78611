/*
 * Keeps a list of notification handlers. The constructor seeds it with the broadcast observer
 * registry. SendNotification wraps the name, body and type in a Notification and hands it to each
 * handler, from the last added to the first. Unnamed notifications are logged as errors and
 * dropped.
 */
using System.Collections.Generic;
using Ace.Foundations;
using Ace.Logging;

namespace Ace.Core.Notifications
{
	/// <summary>
	/// Keeps a list of notification handlers and dispatches sent notifications to them, starting with the last one added.
	/// </summary>
	public class NotificationHandlerRegistry : INotificationHandlerRegistry, INotifier
	{
		private const int NotFoundIndex = -1;

		private readonly List<INotificationHandler> handlers;
		private readonly ILogger logger;

		public NotificationHandlerRegistry(ILogger logger, INotificationObserverRegistry broadcastRegistry)
		{
			this.logger = logger;
			handlers = new List<INotificationHandler>();
			AddHandler(broadcastRegistry);
		}

		/// <summary>
		/// Passes the notification to every registered handler.
		/// </summary>
		/// <param name="notification">The notification to handle.</param>
		public void HandleNotification(INotification notification)
		{
			// Iterating backward means the broadcast registry, which is added first in the
			// constructor, is always called last.
			for (int i = ListUtils.GetCount(handlers) - 1; i >= 0; i--)
			{
				INotificationHandler handler = handlers[i];
				if (handler != null)
				{
					handler.HandleNotification(notification);
				}
			}
		}

		public void AddHandler(INotificationHandler handler)
		{
			if (handler == null)
			{
				return;
			}

			int index = IndexOf(handler);
			// IndexOf returns -1 when the handler is absent. A handler that is already present is
			// overwritten in place, so it keeps its position and is never listed twice.
			if (index > NotFoundIndex)
			{
				handlers[index] = handler;
				return;
			}

			handlers.Add(handler);
		}

		public void SendNotification(string notificationName, object body, string type)
		{
			if (string.IsNullOrEmpty(notificationName))
			{
				logger.Error(LogMessages.Notifications.UnnamedNotification(), LogMessages.Notifications.Channel());
				return;
			}

			INotification notification = new Notification(notificationName, body, type);
			HandleNotification(notification);
		}

		public void RemoveHandler(INotificationHandler handler)
		{
			if (handler == null)
			{
				return;
			}

			handlers.Remove(handler);
		}

		private int IndexOf(INotificationHandler handler)
		{
			return handlers.IndexOf(handler);
		}
	}
}
