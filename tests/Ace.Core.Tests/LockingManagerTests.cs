/*
 * Checks the locking manager taken from the host: ending a named lock returns the state it was
 * started with and drops the locks started after it, while starting a name that is already held
 * keeps its first state.
 */
using Ace.Core.Locking;
using Xunit;

namespace Ace.Core.Tests
{
	public class LockingManagerTests
	{
		[Fact]
		public void EndLockReturnsItsStateAndReleasesItAndTheLocksAfterIt()
		{
			Host.Start();
			var locking = Host.Get<ILockingManager>();
			locking.StartLock("a", 1);
			locking.StartLock("b", 2);
			locking.StartLock("c", 3);

			// Ending the middle lock also drops "c", which was started later, so only "a" keeps
			// IsLocked true.
			Assert.Equal(2, locking.EndLock("b"));

			Assert.True(locking.ContainsLock("a"));
			Assert.False(locking.ContainsLock("b"));
			Assert.False(locking.ContainsLock("c"));
			Assert.True(locking.IsLocked);
			Assert.Equal(1, locking.EndLock("a"));
			Assert.False(locking.IsLocked);
		}

		[Fact]
		public void HeldLockKeepsItsFirstStateAndUnknownLockEndsWithNull()
		{
			Host.Start();
			var locking = Host.Get<ILockingManager>();
			locking.StartLock("a", 1);
			locking.StartLock("a", 2);

			Assert.Null(locking.EndLock("unknown"));
			Assert.Equal(1, locking.EndLock("a"));
		}
	}
}
