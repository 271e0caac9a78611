/*
 * Checks which managers a LifetimeManagerCoordinator starts and stops as it moves between named
 * steps, reading the notifications from the recording log.
 */
using System.Collections.Generic;
using Ace.Core.Lifetime;
using Xunit;

namespace Ace.Core.Tests
{
	public class CoordinatorTests
	{
		[Fact]
		public void ActivatingAStepStartsItsManagersAndStopsThoseOfTheOtherSteps()
		{
			List<string> log = Host.StartRecording();
			var plain = new TestManager(log, new TestStrategy());
			var shared = new TestManager(log, new TestStrategy());
			var service = new TestServiceManager(log, "service");
			plain.SetIdentifier("plain");
			shared.SetIdentifier("shared");
			var coordinator = new LifetimeManagerCoordinator();
			coordinator.AddStep("one", new List<ILifetimeManager> { plain, shared, service });
			coordinator.AddStep("two", new List<ILifetimeManager> { shared });
			coordinator.ActivateStep("one");
			log.Clear();

			// Moving to step two leaves shared, which both steps hold, untouched. It deactivates
			// plain, and deactivates then destroys the service manager.
			coordinator.ActivateStep("two");

			Assert.Equal(new[] { "Deactivated:plain", "Deactivated:service", "Destroyed:service" }, log);
		}

		[Fact]
		public void ServiceManagerActiveWithAKeyIsNotRestarted()
		{
			List<string> log = Host.StartRecording();
			var active = new TestServiceManager(log, "active");
			var inactive = new TestServiceManager(log, "inactive");
			// Marking active as activated here makes it look active with a key, so only inactive
			// is expected to be created and activated.
			active.LifetimeState.WasActivatedHere = true;
			var coordinator = new LifetimeManagerCoordinator();
			coordinator.AddStep("one", new List<ILifetimeManager> { active, inactive });

			coordinator.ActivateStep("one");

			Assert.Equal(new[] { "Created:inactive", "Activated:inactive" }, log);
		}
	}
}
