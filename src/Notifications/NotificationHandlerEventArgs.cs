using System;

namespace Ace.Core.Notifications
{
	/// <summary>
	/// Names the notification whose handler was added or removed.
	/// </summary>
	public class NotificationHandlerEventArgs : EventArgs
	{
		private readonly string notificationName;

		/// <summary>
		/// Creates the event data for a notification name.
		/// </summary>
		/// <param name="notificationName">The name of the notification.</param>
		public NotificationHandlerEventArgs(string notificationName)
		{
			this.notificationName = notificationName;
		}

		/// <summary>
		/// The name of the notification whose handler was added or removed.
		/// </summary>
		public string NotificationName => notificationName;
	}
}
