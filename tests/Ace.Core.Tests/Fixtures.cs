/*
 * Fixtures for the tests. Host starts the library in the process-wide container, and the loggers,
 * managers, mediator, strategy and recorder turn what the library does into strings that tests
 * compare with expected sequences. ServiceContainer.Instance is one static object, and each start
 * replaces the logger and every registry in it. Tests therefore run one at a time, since parallel
 * tests would swap each other's registries mid-test.
 */
using System.Collections.Generic;
using Ace.Container;
using Ace.Core.Configuration;
using Ace.Core.Lifetime;
using Ace.Core.Mediators;
using Ace.Core.Notifications;
using Ace.Core.Proxies;
using Ace.Logging;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ace.Core.Tests
{
	/// <summary>
	/// Keeps only the message of each error and drops the channel, so tests can assert on the
	/// texts.
	/// </summary>
	internal class RecordingLogger : ILogger
	{
		public readonly List<string> Errors = new List<string>();

		public void Error(string message, string channel)
		{
			Errors.Add(message);
		}
	}

	internal static class Host
	{
		/// <summary>
		/// Starts the library as a host does, with a logger that records what it is given.
		/// </summary>
		public static RecordingLogger Start()
		{
			var logger = new RecordingLogger();
			// The logger must be registered before Initialise, because Initialise reads ILogger
			// from the container and hands it to the notification handler registry.
			ServiceContainer.Instance.Register(typeof(ILogger), logger);
			ILibraryActivator activator = new LibraryActivator();
			activator.SetContainer(ServiceContainer.Instance);
			activator.Initialise();
			return logger;
		}

		/// <summary>
		/// Starts the library and records every notification sent through the container's registry.
		/// </summary>
		public static List<string> StartRecording()
		{
			Start();
			var log = new List<string>();
			// The recorder is added as a handler of the freshly built registry, so every
			// notification sent through it from here on goes into the returned log.
			Get<INotificationHandlerRegistry>().AddHandler(new Recorder(log, ""));
			return log;
		}

		public static T Get<T>()
		{
			// Yields null when nothing is registered under a reference type T.
			return (T)ReadonlyContainer.Instance.GetService(typeof(T));
		}
	}

	/// <summary>
	/// Logs each notification it handles or observes as "prefix name:type", or "prefix name:body" when it has no type.
	/// </summary>
	internal class Recorder : INotificationHandler, INotificationObserver
	{
		private readonly List<string> log;
		private readonly string prefix;

		public Recorder(List<string> log, string prefix)
		{
			this.log = log;
			this.prefix = prefix;
		}

		public void HandleNotification(INotification notification)
		{
			// A null type falls back to the body; if both are null, the entry ends at the colon,
			// since concatenation treats null as empty.
			log.Add(prefix + notification.Name + ":" + (notification.Type ?? notification.Body));
		}

		public void ObserveNotification(INotification notification)
		{
			HandleNotification(notification);
		}
	}

	internal class TestMediator : Mediator
	{
		public readonly List<string> Log = new List<string>();
		private readonly string[] interests;

		public TestMediator(string name, params string[] interests)
			: base(name, null)
		{
			this.interests = interests;
		}

		public override string[] ListNotificationInterests()
		{
			return interests;
		}

		public override void HandleNotification(INotification notification)
		{
			Log.Add(notification.Name);
		}

		public override void OnRegister()
		{
			Log.Add("registered");
		}

		public override void OnRemove()
		{
			Log.Add("removed");
		}

#pragma warning disable CS0618
		public IProxy Proxy(string name)
		{
			return RetrieveProxy(name);
		}
	}

	internal class TestProxy : IProxy
	{
		public string ProxyName => "proxy";

		public object Data { get; set; }
	}
#pragma warning restore CS0618

	internal class TestConfiguration : IConfiguration
	{
		public string Key;

		public override string ToString()
		{
			return Key;
		}
	}

	internal class TestStrategy : IConfigurationCreationStrategy
	{
		/// <summary>
		/// When set, CreateConfiguration returns null, so tests can check that a start without a
		/// configuration creates nothing.
		/// </summary>
		public bool ReturnsNull;

		public IConfiguration CreateConfiguration()
		{
			return ReturnsNull ? null : new TestConfiguration();
		}
	}

	/// <summary>
	/// A widget manager, available once created, that logs what it notifies as "name:key" and its disposal.
	/// </summary>
	internal class TestManager : AbstractLifetimeManager, ICollectionLifetimeStateController
	{
		private readonly List<string> log;

		public TestManager(List<string> log, IConfigurationCreationStrategy strategy)
			: base(strategy)
		{
			this.log = log;
		}

		protected override string CreationNotification => "Created";

		protected override string ActivationNotification => "Activated";

		protected override string DeactivationNotification => "Deactivated";

		protected override string DestructionNotification => "Destroyed";

		/// <summary>
		/// Tied to creation: the lifetime tests expect a manager whose creation failed to notify
		/// nothing.
		/// </summary>
		protected override bool IsAvailable => LifetimeState.WasCreatedHere;

		public void SetIdentifier(object identifier)
		{
			ManagedKey = (string)identifier;
		}

		public void AttachToRegistry()
		{
			AttachToHandlerRegistry(Host.Get<INotificationHandlerRegistry>());
		}

		/// <summary>
		/// Copies the managed key into the new configuration, so the configuration's ToString names
		/// the item.
		/// </summary>
		protected override void OnConfigurationCreated(IConfiguration configuration)
		{
			((TestConfiguration)configuration).Key = ManagedKey;
		}

		protected override void OnNotify(INotification notification)
		{
			log.Add(notification.Name + ":" + notification.Type);
		}

		/// <summary>
		/// Logs the key at disposal, so tests can check that disposal follows destruction.
		/// </summary>
		protected override void OnDispose()
		{
			log.Add("Disposed:" + ManagedKey);
		}
	}

	internal class TestServiceManager : ServiceLifetimeManager
	{
		private readonly List<string> log;

		public TestServiceManager(List<string> log, string key)
			: base(new TestStrategy())
		{
			this.log = log;
			// A service manager's key is fixed here at construction, because it has no
			// SetIdentifier.
			ManagedKey = key;
		}

		protected override string CreationNotification => "Created";

		protected override string ActivationNotification => "Activated";

		protected override string DeactivationNotification => "Deactivated";

		protected override string DestructionNotification => "Destroyed";

		protected override bool IsAvailable => LifetimeState.WasCreatedHere;

		protected override void OnConfigurationCreated(IConfiguration configuration)
		{
			((TestConfiguration)configuration).Key = ManagedKey;
		}

		protected override void OnNotify(INotification notification)
		{
			log.Add(notification.Name + ":" + notification.Type);
		}
	}
}
