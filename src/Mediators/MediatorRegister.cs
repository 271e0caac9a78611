using System.Collections.Generic;

namespace Ace.Core.Mediators
{
	using Notifications;
	using Foundations;

	/// <summary>
	/// Register a list of names for mediators and implement a method to register notification interests with the broadcast
	/// register.
	/// </summary>
	public class MediatorRegister : IMediatorRegister
	{
		private readonly INotificationObserverRegistry notificationObserverRegistry;
		private readonly Dictionary<string, IMediator> mediators;

		public MediatorRegister(INotificationObserverRegistry notificationObserverRegister)
		{
			notificationObserverRegistry = notificationObserverRegister;
			mediators = new Dictionary<string, IMediator>();
		}

		/// <summary>
		/// Indicates whether a mediator with the name exists.
		/// </summary>
		/// <param name="mediatorName"></param>
		/// <returns></returns>
		public bool HasMediator(string mediatorName)
		{
			return mediators.ContainsKey(mediatorName);
		}

		/// <summary>
		/// Registers the mediator in the mediator register and registers notifications interests in the provided broadcast
		/// register.
		/// </summary>
		/// <param name="mediator"></param>
		public void RegisterMediator(IMediator mediator)
		{
			string name = mediator.ServiceName;
			// A duplicate name is ignored silently; its interests and OnRegister are not run.
			if (mediators.ContainsKey(name))
			{
				return;
			}

			// Stored before interests are registered; OnRegister comes last.
			mediators[name] = mediator;

			RegisterNotificationInterests(mediator);

			mediator.OnRegister();
		}

		/// <summary>
		/// Removes the mediator from the register and removes notification interests from the broadcast notification register.
		/// </summary>
		/// <param name="mediatorName"></param>
		/// <returns></returns>
		public IMediator RemoveMediator(string mediatorName)
		{
			if (!mediators.ContainsKey(mediatorName))
			{
				return null;
			}

			var mediator = mediators[mediatorName];

			// The entry is removed even when the stored mediator is null.
			mediators.Remove(mediatorName);

			if (mediator == null)
			{
				return null;
			}

			// Interests are listed again here and must match those given at registration, or the
			// old observers stay registered.
			RemoveNotificationInterests(mediator);

			mediator.OnRemove();

			return mediator;
		}

		/// <summary>
		/// Retrieves an mediator from the register by name.
		/// </summary>
		/// <param name="mediatorName"></param>
		/// <returns></returns>
		public IMediator RetrieveMediator(string mediatorName)
		{
			if (!mediators.ContainsKey(mediatorName))
			{
				return null;
			}

			return mediators[mediatorName];
		}

		private void RegisterNotificationInterests(IMediator mediator)
		{
			ForEachNotificationInterest(mediator, (id) => { notificationObserverRegistry.Register(id, mediator); });
		}

		private void RemoveNotificationInterests(IMediator mediator)
		{
			ForEachNotificationInterest(mediator, (n) => { notificationObserverRegistry.Unregister(n, mediator); });
		}

		private static void ForEachNotificationInterest(IMediator mediator, System.Action<string> notificationInterestAction)
		{
			string[] ids = mediator.ListNotificationInterests();
			for (int i = 0, count = ArrayUtils.GetLength(ids); i < count; i++)
			{
				string id = ids[i];
				// One observer registration per listed name, in list order.
				notificationInterestAction(id);
			}
		}
	}
}
