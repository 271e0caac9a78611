/*
 * Tests the single lifetime manager, the dictionary of managers keyed by identifier, and the
 * collection that drives one manager through a state per identifier. Each test runs against a
 * freshly started library and its recording log.
 */
using System.Collections.Generic;
using Ace.Core.Lifetime;
using Ace.Core.Notifications;
using Xunit;

namespace Ace.Core.Tests
{
	public class LifetimeManagerTests
	{
		[Fact]
		public void StartCreatesThroughTheNotifierThenActivatesOnce()
		{
			List<string> log = Host.StartRecording();
			var manager = new TestManager(log, new TestStrategy());
			manager.SetIdentifier("w");

			manager.Start();
			// The second start must add nothing, because the manager is already created and
			// activated.
			manager.Start();

			Assert.Equal(new[] { "Created:w", "Activated:w" }, log);
		}

		[Fact]
		public void DeactivateDestroyAndDisposeInTurn()
		{
			List<string> log = Host.StartRecording();
			var manager = new TestManager(log, new TestStrategy());
			manager.SetIdentifier("w");
			manager.Start();
			log.Clear();

			manager.Deactivate();
			manager.Destroy();
			manager.Dispose();

			Assert.Equal(new[] { "Deactivated:w", "Destroyed:w", "Disposed:w" }, log);
		}

		[Fact]
		public void NothingIsCreatedWithoutStrategyOrConfigurationNorNotifiedWhileUnavailable()
		{
			List<string> log = Host.StartRecording();
			// A null strategy and a strategy that returns null are both expected to leave the log
			// empty, even through the Notify and Destroy that follow.
			var withoutStrategy = new TestManager(log, null);
			var withoutConfiguration = new TestManager(log, new TestStrategy { ReturnsNull = true });

			withoutStrategy.Start();
			withoutConfiguration.Start();
			withoutConfiguration.Notify("N", null);
			withoutConfiguration.Destroy();

			Assert.Empty(log);
		}

		[Fact]
		public void AddedNotificationReachesItsDelegateOnceAttached()
		{
			// Calls Host.Start without recording, so the log holds only what the delegate adds.
			// Attaching is what links the added notification to the registry's sends.
			Host.Start();
			var log = new List<string>();
			var manager = new TestManager(log, new TestStrategy());
			manager.AddNotification("N", (n) => log.Add("N " + n.Body));
			manager.AttachToRegistry();

			Host.Get<INotifier>().SendNotification("N", 1, null);
			Host.Get<INotifier>().SendNotification("Other", 2, null);

			Assert.Equal(new[] { "N 1" }, log);
		}

		[Fact]
		public void DictionaryOperatesOnTheManagerOfAnIdentifierOnlyAndAllOnEvery()
		{
			List<string> log = Host.StartRecording();
			var dictionary = new LifetimeManagerDictionary();
			var a = new TestManager(log, new TestStrategy());
			var b = new TestManager(log, new TestStrategy());
			a.SetIdentifier("a");
			b.SetIdentifier("b");
			dictionary.Register("a", a);
			dictionary.Register("b", b);

			dictionary.Start("a");
			// An unknown identifier is expected to be ignored and to add nothing to the log.
			dictionary.Start("unknown");
			// CreateAll is expected to create only b, as a is already created. NotifyAll then
			// reaches both managers in registration order.
			dictionary.CreateAll();
			dictionary.NotifyAll("N", null);
			dictionary.DisposeOf("a");

			Assert.Equal(new[] { "Created:a", "Activated:a", "Created:b", "N:a", "N:b",
			                     "Deactivated:a", "Destroyed:a", "Disposed:a" }, log);
			Assert.False(dictionary.Contains("a"));
			Assert.Same(b, dictionary.Retrieve("b"));
		}

		[Fact]
		public void CollectionKeepsAStateForEachIdentifierThroughOneController()
		{
			List<string> log = Host.StartRecording();
			var collection = new CollectionLifetimeManager(new TestManager(log, new TestStrategy()));

			collection.Create("a");
			collection.Create("b");
			collection.Activate("a");
			// Deactivating b, which was never activated, is expected to log nothing.
			collection.Deactivate("b");
			collection.Activate("b");

			Assert.Equal(new[] { "Created:a", "Created:b", "Activated:a", "Activated:b" }, log);
		}

		[Fact]
		public void CollectionForgetsTheStateOfADestroyedIdentifier()
		{
			List<string> log = Host.StartRecording();
			var collection = new CollectionLifetimeManager(new TestManager(log, new TestStrategy()));
			collection.Start("a");
			collection.Start("b");

			// Destroying a drops its state, so the later Start on a is expected to create it again
			// rather than only activate it.
			collection.Destroy("a");

			Assert.False(collection.Contains("a"));
			Assert.False(collection.ContainsManagedKey("a"));
			Assert.True(collection.ContainsManagedKey("b"));
			collection.Start("a");
			Assert.Equal(new[] { "Created:a", "Activated:a" }, log.GetRange(log.Count - 2, 2));
		}
	}
}
