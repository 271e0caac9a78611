namespace Ace.Core.Interactions
{
    public delegate void PlatformInteractionHandlerDelegate(IPlatformInteraction interaction);

	/// <summary>
	/// An interaction reported by the platform: its name, its value and who reported it.
	/// </summary>
	public class PlatformInteraction : IPlatformInteraction
	{
		/// <summary>
		/// Fields are readonly and set only in the constructor, so the stored references never
		/// change after creation.
		/// </summary>
		private readonly string name;
		private readonly object value;
		private readonly IInteractionReporter reporter;

		/// <summary>
		/// Creates an interaction.
		/// </summary>
		/// <param name="name">The name of the interaction.</param>
		/// <param name="value">The value of the interaction.</param>
		/// <param name="reporter">The reporter of the interaction.</param>
		public PlatformInteraction(string name, object value, IInteractionReporter reporter)
		{
			// Arguments are stored as given with no checks, so a null name, value or reporter
			// passes through.
			this.name = name;
			this.value = value;
			this.reporter = reporter;
		}

		/// <summary>
		/// The name of the interaction.
		/// </summary>
		public string Name => name;

		/// <summary>
		/// The value of the interaction.
		/// </summary>
		public object Value => value;

		/// <summary>
		/// The reporter of the interaction.
		/// </summary>
		public IInteractionReporter Reporter => reporter;
	}
}
