using System.Collections.Generic;

namespace Ace.Core.Locking
{
	/// <summary>
	/// Manages a lock process.
	/// </summary>
	internal class LockingManager : ILockingManager
	{
		private readonly Dictionary<string, object> locks;
		/// <summary>
		/// Keeps start order, so ending a lock can release everything started after it.
		/// </summary>
		private readonly List<string> lockOrder;

		/// <summary>
		/// Returns true if there is at least one locked element in the <see cref="LockingManager"/>.
		/// </summary>
		public bool IsLocked => locks.Keys.Count > 0;

		public LockingManager()
		{
			locks = new Dictionary<string, object>();
			lockOrder = new List<string>();
		}

		/// <summary>
		/// Determines whether the <see cref="LockingManager"/> contains a element with the specified key.
		/// </summary>
		/// <param name="lockKey"></param>
		/// <returns></returns>
		public bool ContainsLock(string lockKey)
		{
			return locks.ContainsKey(lockKey);
		}

		/// <summary>
		/// Starts lock for the specified key and associates a state with it.
		/// </summary>
		/// <param name="lockKey"></param>
		/// <param name="state"></param>
		public void StartLock(string lockKey, object state)
		{
			if (locks.ContainsKey(lockKey))
			{
				// Starting an existing lock keeps its original state and position.
				return;
			}

			AddLock(lockKey, state);
		}

		private void AddLock(string lockKey, object state)
		{
			locks[lockKey] = state;
			lockOrder.Add(lockKey);
		}

		/// <summary>
		/// Ends lock for the specified element and clears all elements in order after that.
		/// </summary>
		/// <param name="lockKey"></param>
		/// <returns></returns>
		public object EndLock(string lockKey)
		{
			if (!locks.ContainsKey(lockKey))
			{
				return null;
			}

			object state = locks[lockKey];

			// Only the named lock's state is returned. With locks A, B, C, EndLock(B) removes C
			// and B and returns B's state; A remains.
			RemoveLocksFrom(lockKey);

			return state;
		}

		/// <summary>
		/// Removes the lock from the stack from the last to the specified element.
		/// </summary>
		/// <param name="lockKey"></param>
		private void RemoveLocksFrom(string lockKey)
		{
			int lastElementOrder = lockOrder.Count - 1;
			int currentElementOrder = lockOrder.IndexOf(lockKey);
			// A key missing from the order list leaves everything in place.
			if (currentElementOrder < 0 || currentElementOrder > lastElementOrder)
			{
				return;
			}

			RemoveLocksFrom(currentElementOrder);
		}

		/// <summary>
		/// Removes all elements from the stack, order specified cascades from the last available to it. Partial elements clear
		/// is not available.
		/// </summary>
		/// <param name="elementOrder">The order of the element in the lock stack.</param>
		private void RemoveLocksFrom(int elementOrder)
		{
			// Walks backward so RemoveAt does not shift the indices still to visit.
			for (int i = lockOrder.Count - 1; i >= elementOrder; i--)
			{
				locks.Remove(lockOrder[i]);
				lockOrder.RemoveAt(i);
			}
		}
	}
}
