using System;
using Ace.Container;
using Ace.Core;
using Ace.Core.Configuration;
using Ace.Core.Lifetime;
using Ace.Core.Mediators;
using Ace.Core.Notifications;
using Ace.Logging;

namespace Ace.Core.Example
{
	/// <summary>
	/// Does the host's part: starts the library, registers a mediator and keeps a collection of widgets in step with
	/// lists of widget ids, given as comma-separated command-line arguments.
	/// </summary>
	public static class Program
	{
		private const string WidgetCreated = "WidgetCreated";
		private const string WidgetActivated = "WidgetActivated";
		private const string WidgetDeactivated = "WidgetDeactivated";
		private const string WidgetDestroyed = "WidgetDestroyed";

		public static void Main(string[] args)
		{
			IContainer container = ServiceContainer.Instance;
			container.Register(typeof(ILogger), new ConsoleLogger());

			ILibraryActivator activator = new LibraryActivator();
			activator.SetContainer(container);
			activator.Initialise();

			var mediators = (IMediatorRegister)ReadonlyContainer.Instance.GetService(typeof(IMediatorRegister));
			mediators.RegisterMediator(new WidgetMediator());

			var collection = new CollectionLifetimeManager(new WidgetLifetimeManager());
			var updater = new CollectionLifetimeManagerUpdater(collection,
			                                                   (ids) => Console.WriteLine("ids: " + string.Join(",", ids)));

			string[] lists = args.Length > 0 ? args : new[] { "a,b,c", "c,a,d" };
			for (int i = 0, count = lists.Length; i < count; i++)
			{
				Console.WriteLine("update: " + lists[i]);
				updater.UpdateIdentifiers(lists[i].Split(','));
			}

			var notifier = (INotifier)ReadonlyContainer.Instance.GetService(typeof(INotifier));
			notifier.SendNotification(string.Empty, null, null);
		}

		/// <summary>
		/// Prints the creations and destructions of widgets.
		/// </summary>
		private class WidgetMediator : Mediator
		{
			public WidgetMediator()
				: base("WidgetMediator", null)
			{
			}

			public override string[] ListNotificationInterests()
			{
				return new[] { WidgetCreated, WidgetDestroyed };
			}

			public override void HandleNotification(INotification notification)
			{
				Console.WriteLine("mediator: " + notification);
			}
		}

		/// <summary>
		/// The configuration of one widget.
		/// </summary>
		private class WidgetConfiguration : IConfiguration
		{
			public string WidgetId { get; set; }

			public override string ToString()
			{
				return "widget " + WidgetId;
			}
		}

		/// <summary>
		/// Creates a configuration for each widget.
		/// </summary>
		private class WidgetConfigurationStrategy : IConfigurationCreationStrategy
		{
			public IConfiguration CreateConfiguration()
			{
				return new WidgetConfiguration();
			}
		}

		/// <summary>
		/// Manages the widgets of the collection, one state an identifier, and prints what it notifies.
		/// </summary>
		private class WidgetLifetimeManager : AbstractLifetimeManager, ICollectionLifetimeStateController
		{
			public WidgetLifetimeManager()
				: base(new WidgetConfigurationStrategy())
			{
			}

			protected override string CreationNotification => WidgetCreated;

			protected override string ActivationNotification => WidgetActivated;

			protected override string DeactivationNotification => WidgetDeactivated;

			protected override string DestructionNotification => WidgetDestroyed;

			protected override bool IsAvailable => LifetimeState.WasCreatedHere;

			public void SetIdentifier(object identifier)
			{
				ManagedKey = (string)identifier;
			}

			protected override void OnConfigurationCreated(IConfiguration configuration)
			{
				((WidgetConfiguration)configuration).WidgetId = ManagedKey;
			}

			protected override void OnNotify(INotification notification)
			{
				Console.WriteLine("manager: " + notification);
			}
		}
	}
}
