using System;

namespace Ace.Core.Context
{
	/// <summary>
	/// Event data of a context change.
	/// </summary>
	public class ContextChangedEventArgs : EventArgs
	{
	}
}
