using System.Collections.Generic;

namespace Ace.Core.Notifications
{
	/// <summary>
	/// Broadcasts notifications to the observers registered under their name.
	/// </summary>
	public class NotificationObserverRegistry : INotificationObserverRegistry
	{
		private readonly Dictionary<string, List<INotificationObserver>> observers;

		/// <summary>
		/// Creates an empty registry.
		/// </summary>
		public NotificationObserverRegistry()
		{
			observers = new Dictionary<string, List<INotificationObserver>>();
		}

		/// <summary>
		/// Registers an observer under a notification name, once.
		/// </summary>
		/// <param name="notificationName">The name of the notifications to observe.</param>
		/// <param name="observer">The observer.</param>
		public void Register(string notificationName, INotificationObserver observer)
		{
			if (!observers.ContainsKey(notificationName))
			{
				observers[notificationName] = new List<INotificationObserver>();
			}

			List<INotificationObserver> named = observers[notificationName];
			if (named.Contains(observer))
			{
				return;
			}

			named.Add(observer);
		}

		/// <summary>
		/// Unregisters an observer from a notification name.
		/// </summary>
		/// <param name="notificationName">The name of the observed notifications.</param>
		/// <param name="observer">The observer.</param>
		public void Unregister(string notificationName, INotificationObserver observer)
		{
			if (!observers.ContainsKey(notificationName))
			{
				return;
			}

			observers[notificationName].Remove(observer);
		}

		/// <summary>
		/// Passes the notification to each observer registered under its name.
		/// </summary>
		/// <param name="notification">The notification to broadcast.</param>
		public void HandleNotification(INotification notification)
		{
			if (!observers.ContainsKey(notification.Name))
			{
				return;
			}

			INotificationObserver[] named = observers[notification.Name].ToArray();
			for (int i = 0, count = named.Length; i < count; i++)
			{
				named[i].ObserveNotification(notification);
			}
		}

		/// <summary>
		/// Builds a notification and broadcasts it.
		/// </summary>
		/// <param name="notificationName">The name of the notification.</param>
		/// <param name="body">The body of the notification.</param>
		/// <param name="type">The type of the notification.</param>
		public void SendNotification(string notificationName, object body, string type)
		{
			HandleNotification(new Notification(notificationName, body, type));
		}
	}
}
