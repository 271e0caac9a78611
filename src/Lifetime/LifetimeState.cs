namespace Ace.Core.Lifetime
{
	/// <summary>
	/// The state of one managed item: its key, and whether its manager created and activated it.
	/// </summary>
	public class LifetimeState
	{
		/// <summary>
		/// The key of the managed item.
		/// </summary>
		public string ManagedKey { get; set; }

		/// <summary>
		/// Whether the manager created the item.
		/// </summary>
		public bool WasCreatedHere { get; set; }

		/// <summary>
		/// Whether the manager activated the item.
		/// </summary>
		public bool WasActivatedHere { get; set; }
	}
}
