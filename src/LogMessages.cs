namespace Ace.Core
{
	/// <summary>
	/// Texts that the library logs.
	/// </summary>
	internal static class LogMessages
	{
		/// <summary>
		/// Texts logged for notifications.
		/// </summary>
		internal static class Notifications
		{
			/// <summary>
			/// The message logged when a notification is sent without a name.
			/// </summary>
			internal static string UnnamedNotification()
			{
				// Besides the fault, the text states the outcome, which the tests expect: an empty
				// name reaches neither handlers nor observers.
				return "A notification was sent without a name and reached no handler.";
			}

			/// <summary>
			/// The channel of the notification messages.
			/// </summary>
			internal static string Channel()
			{
				return "Notifications";
			}
		}
	}
}
