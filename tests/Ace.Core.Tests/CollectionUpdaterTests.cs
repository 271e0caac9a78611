/*
 * Drives a CollectionLifetimeManagerUpdater over one shared TestManager with lists of identifiers,
 * and checks the order of the notifications and of the ids callback in one recording log. The
 * constructor starts the library afresh for each test, so the log holds only what that test
 * causes.
 */
using System.Collections.Generic;
using Ace.Core.Lifetime;
using Xunit;

namespace Ace.Core.Tests
{
	public class CollectionUpdaterTests
	{
		private readonly List<string> log;
		private readonly CollectionLifetimeManagerUpdater updater;

		public CollectionUpdaterTests()
		{
			log = Host.StartRecording();
			var collection = new CollectionLifetimeManager(new TestManager(log, new TestStrategy()));
			// The callback records each list it is handed as "ids x,y". Its entries land between
			// the notifications, so the tests can check where it falls relative to creation and
			// activation.
			updater = new CollectionLifetimeManagerUpdater(collection, (ids) => log.Add("ids " + string.Join(",", ids)));
		}

		[Fact]
		public void FirstListCreatesAndActivatesEachItem()
		{
			updater.UpdateIdentifiers(new object[] { "a", "b" });

			Assert.Equal(new[] { "Created:a", "Created:b", "ids a,b", "Activated:a", "Activated:b" }, log);
		}

		[Fact]
		public void SecondListDestroysRemovedCreatesAddedAndRestartsReorderedItems()
		{
			updater.UpdateIdentifiers(new object[] { "a", "b", "c" });
			log.Clear();

			// Going from a,b,c to c,a,d removes b, adds d and keeps c and a in a new order. The
			// expected log restarts the kept items, destroys b, then creates and activates d.
			updater.UpdateIdentifiers(new object[] { "c", "a", "d" });

			Assert.Equal(new[]
			             {
				             "ids c,a", "Deactivated:a", "Deactivated:b", "Deactivated:c", "Activated:c", "Activated:a",
				             "Destroyed:b", "Created:d", "ids c,a,d", "Activated:d"
			             }, log);
		}

		[Fact]
		public void IgnoringOrderSkipsTheRestart()
		{
			updater.IgnoreOrderInExistingItems = true;
			updater.UpdateIdentifiers(new object[] { "a", "b" });
			log.Clear();

			updater.UpdateIdentifiers(new object[] { "b", "a", "c" });

			Assert.Equal(new[] { "Created:c", "ids b,a,c", "Activated:c" }, log);
		}

		[Fact]
		public void ReorderingAloneRestartsTheItems()
		{
			updater.UpdateIdentifiers(new object[] { "a", "b" });
			log.Clear();

			updater.UpdateIdentifiers(new object[] { "b", "a" });

			Assert.Equal(new[] { "ids b,a", "Deactivated:a", "Deactivated:b", "Activated:b", "Activated:a" }, log);
		}

		[Fact]
		public void WithoutAutomaticActivationItemsAreOnlyCreated()
		{
			updater.ActivateWidgetsAutomatically = false;

			updater.UpdateIdentifiers(new object[] { "a" });

			Assert.Equal(new[] { "Created:a", "ids a" }, log);
		}

		[Fact]
		public void RemoveDestroysOneItemAndHandsOnTheRest()
		{
			updater.UpdateIdentifiers(new object[] { "a", "b" });
			log.Clear();

			updater.Remove("a");
			updater.Remove("unknown");

			Assert.Equal(new[] { "Deactivated:a", "Destroyed:a", "ids b" }, log);
		}
	}
}
