/*
 * Checks notification delivery and the name-to-delegate map. A send through the host's notifier
 * reaches registry handlers in reverse order of adding, then the observers of that name. A handler
 * added twice is delivered to once, and an empty name is logged as an error and reaches nobody.
 * NotificationMap runs only the delegate for a notification's name, ignores invalid or repeated
 * adds, and raises its events only on a real change.
 */
using System.Collections.Generic;
using Ace.Core.Notifications;
using Xunit;

namespace Ace.Core.Tests
{
	public class NotificationTests
	{
		[Fact]
		public void SentNotificationReachesHandlersLastAddedFirstThenObserversOfItsName()
		{
			Host.Start();
			var log = new List<string>();
			var registry = Host.Get<INotificationHandlerRegistry>();
			var observers = Host.Get<INotificationObserverRegistry>();
			registry.AddHandler(new Recorder(log, "h1 "));
			registry.AddHandler(new Recorder(log, "h2 "));
			observers.Register("N", new Recorder(log, "o1 "));
			observers.Register("Other", new Recorder(log, "o2 "));

			Host.Get<INotifier>().SendNotification("N", null, "t");

			// Both handlers come before the observer, the last added first, and the "Other"
			// observer is skipped. Each entry is the recorder's prefix followed by the name and
			// the third send argument.
			Assert.Equal(new[] { "h2 N:t", "h1 N:t", "o1 N:t" }, log);
		}

		[Fact]
		public void RemovedHandlerAndObserverGetNothingMore()
		{
			Host.Start();
			var log = new List<string>();
			var handler = new Recorder(log, "h ");
			var observer = new Recorder(log, "o ");
			Host.Get<INotificationHandlerRegistry>().AddHandler(handler);
			Host.Get<INotificationObserverRegistry>().Register("N", observer);
			Host.Get<INotifier>().SendNotification("N", null, "t");

			Host.Get<INotificationHandlerRegistry>().RemoveHandler(handler);
			Host.Get<INotificationObserverRegistry>().Unregister("N", observer);
			Host.Get<INotifier>().SendNotification("N", null, "t");

			// Only the first send is logged, so removing and unregistering take effect from the
			// next send.
			Assert.Equal(new[] { "h N:t", "o N:t" }, log);
		}

		[Fact]
		public void HandlerAddedTwiceGetsEachNotificationOnceAndOneRemoveEndsIt()
		{
			Host.Start();
			var log = new List<string>();
			var handler = new Recorder(log, "h ");
			Host.Get<INotificationHandlerRegistry>().AddHandler(handler);
			Host.Get<INotificationHandlerRegistry>().AddHandler(handler);
			Host.Get<INotifier>().SendNotification("N", null, "t");

			Host.Get<INotificationHandlerRegistry>().RemoveHandler(handler);
			Host.Get<INotifier>().SendNotification("N", null, "t");

			// A single entry shows that the repeated add was not counted twice and that one remove
			// cleared it.
			Assert.Equal(new[] { "h N:t" }, log);
		}

		[Fact]
		public void EmptyNameIsLoggedOnceAndReachesNobody()
		{
			RecordingLogger logger = Host.Start();
			var log = new List<string>();
			Host.Get<INotificationHandlerRegistry>().AddHandler(new Recorder(log, ""));
			Host.Get<INotificationObserverRegistry>().Register("", new Recorder(log, ""));

			Host.Get<INotifier>().SendNotification("", null, null);

			// The logger returned by Host.Start holds exactly one error, even though a handler and
			// an observer for the empty name were present.
			Assert.Single(logger.Errors);
			Assert.Empty(log);
		}

		[Fact]
		public void MapPassesNotificationToTheDelegateOfItsNameOnly()
		{
			var map = new NotificationMap();
			var log = new List<string>();
			map.Add("A", (n) => log.Add("A " + n.Body));
			map.Add("B", (n) => log.Add("B " + n.Body));

			map.HandleNotification(new Notification("A", 1, null));
			map.HandleNotification(new Notification("C", 2, null));

			// The "C" notification has no delegate, so it is dropped without error.
			Assert.Equal(new[] { "A 1" }, log);
		}

		[Fact]
		public void MapIgnoresEmptyKeyNullDelegateAndKeyAlreadyAdded()
		{
			var map = new NotificationMap();
			var log = new List<string>();
			map.Add("A", (n) => log.Add("first"));

			map.Add("", (n) => log.Add("empty"));
			map.Add("B", null);
			map.Add("A", (n) => log.Add("second"));
			map.HandleNotification(new Notification("A", null, null));

			// Only "A" remains as a key: the empty key and the null delegate were dropped, and the
			// second "A" left the first delegate in place.
			Assert.Equal(new[] { "A" }, map.Keys);
			Assert.Equal(new[] { "first" }, log);
		}

		[Fact]
		public void MapRaisesAddedAndRemovedWithTheNameOnlyWhenItChanged()
		{
			var map = new NotificationMap();
			var log = new List<string>();
			map.HandlerAdded += (sender, e) => log.Add("added " + e.NotificationName);
			map.HandlerRemoved += (sender, e) => log.Add("removed " + e.NotificationName);

			map.Add("A", (n) => { });
			map.Add("A", (n) => { });
			map.Remove("A");
			map.Remove("A");

			// The repeated add and the second remove change nothing, so they raise no event.
			Assert.Equal(new[] { "added A", "removed A" }, log);
		}
	}
}
