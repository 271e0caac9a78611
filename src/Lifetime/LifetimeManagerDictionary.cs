using System.Collections.Generic;
using System.Linq;
using Ace.Foundations;

namespace Ace.Core.Lifetime
{
	/// <summary>
	/// Specifies a contract for <see cref="ILifetimeManager"/>s that need to manager other <see cref="ILifetimeManager"/>s.
	/// </summary>
	public class LifetimeManagerDictionary : LifetimeManagerContainer, ICollectionLifetimeManager, ICollectionLifetimeNotifier
	{
		/// <summary>
		/// Each identifier maps to its own manager, unlike the shared controller in the collection
		/// manager.
		/// </summary>
		private readonly Dictionary<object, ILifetimeManager> managers;

		/// <summary>
		/// Gets a list of key IDs used in this manager's internal associative array.
		/// </summary>
		public object[] Identifiers => (object[])ListUtils.CastToArray(managers.Keys);

		public LifetimeManagerDictionary()
		{
			managers = new Dictionary<object, ILifetimeManager>();
		}

		/// <summary>
		/// Checks to see if the key exists inside this manager's internal array.
		/// </summary>
		/// <param name="identifier"></param>
		/// <returns></returns>
		public bool Contains(object identifier)
		{
			// Builds a fresh key array on every call and searches it linearly.
			return Identifiers.Contains(identifier);
		}

		public void Register(object identifier, ILifetimeManager lifetimeManager)
		{
			if (Contains(identifier))
			{
				// The first registration wins; a later one for the same identifier is ignored.
				return;
			}

			managers[identifier] = lifetimeManager;
		}

		/// <summary>
		/// Retrieves the lifetime manager associated with a key from the internal array.
		/// </summary>
		/// <param name="identifier"></param>
		/// <returns></returns>
		public ILifetimeManager Retrieve(object identifier)
		{
			if (!Contains(identifier))
			{
				return null;
			}

			return managers[identifier];
		}

		/// <summary>
		/// Removes a lifetime manager from the internal array.
		/// </summary>
		/// <param name="identifier"></param>
		public void Remove(object identifier)
		{
			if (!Contains(identifier))
			{
				return;
			}

			managers.Remove(identifier);
		}

		public override void RemoveAll()
		{
			managers.Clear();
		}

		protected override void OperateAll(LifetimeManagerContainerOperationDelegate delegateOperation)
		{
			// A snapshot of the keys, so operations that remove entries do not disturb the loop.
			object[] identifiers = Identifiers;
			for (int i = 0, count = identifiers.Length; i < count; i++)
			{
				Operate(identifiers[i], delegateOperation);
			}
		}

		private void Operate(object identifier, LifetimeManagerContainerOperationDelegate delegateOperation)
		{
			ILifetimeManager identifierLifetimeManager = Retrieve(identifier);
			// Unknown identifiers are a silent no-op.
			if (identifierLifetimeManager == null)
			{
				return;
			}

			delegateOperation(identifierLifetimeManager);
		}

		protected override void OnDispose()
		{
			// Runs after DisposeAll has disposed every manager, then forgets them.
			managers.Clear();
		}

		public void Start(object identifier)
		{
			Operate(identifier, LifetimeManagerContainer.StartLifetimeManager);
		}

		public void Create(object identifier)
		{
			Operate(identifier, LifetimeManagerContainer.CreateLifetimeManager);
		}

		public void Activate(object identifier)
		{
			Operate(identifier, LifetimeManagerContainer.ActivateLifetimeManager);
		}

		public void Deactivate(object identifier)
		{
			Operate(identifier, LifetimeManagerContainer.DeactivateLifetimeManager);
		}

		public void Destroy(object identifier)
		{
			Operate(identifier, LifetimeManagerContainer.DestroyLifetimeManager);
		}

		public void DisposeOf(object identifier)
		{
			// The manager is disposed before its entry is removed.
			Operate(identifier, LifetimeManagerContainer.DisposeLifetimeManager);

			Remove(identifier);
		}

		public void Notify(object identifier, string notificationName, object notificationBody)
		{
			LifetimeManagerContainerOperationDelegate notifierOperation =
				LifetimeManagerContainer.GetNotifierDelegate(notificationName, notificationBody);
			Operate(identifier, notifierOperation);
		}
	}
}
