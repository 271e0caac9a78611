/*
 * Holds optional logging settings. Every property is nullable, so an unset value stays null, and
 * each is marked ScriptName with PreserveCase.
 */
using System;

namespace Ace.Core.Logging
{
	/// <summary>
	/// Boilerplate container for logging parameters.
	/// </summary>
	public class LoggingConfigurationModel
	{
		[ScriptName(PreserveCase = true)]
		public int? LoggingLevel { get; set; }

		[ScriptName(PreserveCase = true)]
		public bool? UseAllChannels { get; set; }

		[ScriptName(PreserveCase = true)]
		public bool? SupressErrors { get; set; }

		[ScriptName(PreserveCase = true)]
		public string[] ChannelsFilter { get; set; }
	}
}
