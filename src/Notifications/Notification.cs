namespace Ace.Core.Notifications
{
	/// <summary>
	/// A notification sent by name, with a body and a type.
	/// </summary>
	public class Notification : INotification
	{
		private readonly string name;

		/// <summary>
		/// Creates a notification.
		/// </summary>
		/// <param name="name">The name of the notification.</param>
		/// <param name="body">The body of the notification.</param>
		/// <param name="type">The type of the notification.</param>
		public Notification(string name, object body, string type)
		{
			this.name = name;
			Body = body;
			Type = type;
		}

		/// <summary>
		/// The name of the notification.
		/// </summary>
		public string Name => name;

		/// <summary>
		/// The body of the notification.
		/// </summary>
		public object Body { get; set; }

		/// <summary>
		/// The type of the notification.
		/// </summary>
		public string Type { get; set; }

		/// <summary>
		/// Shows the name, body and type of the notification.
		/// </summary>
		public override string ToString()
		{
			return "Notification Name: " + Name + ", Body: " + Body + ", Type: " + Type;
		}
	}
}
