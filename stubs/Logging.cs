// Stand-in for Ace.Logging, the framework's logging library (a sibling library that can't be had here): the logger
// contract that Ace.Core writes to, and a logger that writes to standard error.

using System;

namespace Ace.Logging
{
    /// <summary>
    /// Receives the messages that the framework logs.
    /// </summary>
    public interface ILogger
    {
        void Error(string message, string channel);
    }

	/// <summary>
	/// Writes logged messages to standard error.
	/// </summary>
	public class ConsoleLogger : ILogger
	{
		/// <summary>
		/// Writes an error with its channel.
		/// </summary>
		public void Error(string message, string channel)
		{
			Console.Error.WriteLine("error [{0}] {1}", channel, message);
		}
	}
}
