using System.Collections.Generic;
using Ace.Foundations;

namespace Ace.Core.Lifetime
{
	/// <summary>
	/// Specifies a contract for <see cref="ILifetimeManager"/>s that need to manager other <see cref="ILifetimeManager"/>s.
	/// <para>
	/// This <see cref="ILifetimeManager"/> is needed. The primary purpose of the ILifetimeManager controllers to release
	/// external resources that are no longer needed. Frequently, these external resources are other managed lifetime managers.
	/// </para>
	/// </summary>
	public class CollectionLifetimeManager :
	             LifetimeManagerContainer,
	             ICollectionLifetimeManager,
	             ICollectionLifetimeNotifier,
	             System.IDisposable
	{
		/// <summary>
		/// One controller serves every identifier; each call first binds that identifier's cached
		/// state onto it.
		/// </summary>
		private readonly Dictionary<object, LifetimeState> states;

		private readonly ICollectionLifetimeStateController lifetimeStateController;

		/// <summary>
		/// Internal structure of identifiers for this manager.
		/// </summary>
		protected object[] Identifiers => (object[])ListUtils.CastToArray(states.Keys);

		public CollectionLifetimeManager(ICollectionLifetimeStateController lifetimeManager)
		{
			lifetimeStateController = lifetimeManager;
			states = new Dictionary<object, LifetimeState>();
		}

		/// <summary>
		/// Checks to see if a cached state exists for this identifier.
		/// </summary>
		/// <param name="identifier"></param>
		/// <returns></returns>
		public bool Contains(object identifier)
		{
			return states.ContainsKey(identifier);
		}

		/// <summary>
		/// Binds and retrieves the LifetimeState corresponding to the provided identifier.
		/// </summary>
		/// <param name="identifier"></param>
		private void BindState(object identifier)
		{
			// The state is bound before the identifier is set, so the controller sees both for the
			// same item.
			lifetimeStateController.LifetimeState = GetState(identifier);

			lifetimeStateController.SetIdentifier(identifier);
		}

		/// <summary>
		/// Retrieves the cached state object associated with the identifier (value type, friendly
		/// name representing a widget).
		/// </summary>
		/// <param name="identifier"></param>
		/// <returns></returns>
		private LifetimeState GetState(object identifier)
		{
			if (!Contains(identifier))
			{
				// First use of any identifier, Notify included, creates a blank state; Contains
				// does not.
				states[identifier] = new LifetimeState();
			}

			return states[identifier];
		}

		public void Start(object identifier)
		{
			Execute(identifier, lifetimeStateController.Start);
		}

		public void Create(object identifier)
		{
			Execute(identifier, lifetimeStateController.Create);
		}

		public void Activate(object identifier)
		{
			Execute(identifier, lifetimeStateController.Activate);
		}

		public void Notify(object identifier, string notificationName, object notificationBody)
		{
			BindState(identifier);

			lifetimeStateController.Notify(notificationName, notificationBody);
		}

		public void Deactivate(object identifier)
		{
			Execute(identifier, lifetimeStateController.Deactivate);
		}

		public void Destroy(object identifier)
		{
			Execute(identifier, lifetimeStateController.Destroy);

			// Removed after Destroy, so a later call on the same identifier starts from a fresh
			// state.
			states.Remove(identifier);
		}

		public override void RemoveAll()
		{
			// Drops cached states without calling Destroy on the controller.
			states.Clear();
		}

		private void Execute(object identifier, System.Action action)
		{
			BindState(identifier);

			action();
		}

		protected override void OperateAll(LifetimeManagerContainerOperationDelegate delegateOperation)
		{
			// Iterates a snapshot of the keys; afterwards the controller stays bound to the last
			// identifier.
			object[] ids = Identifiers;
			for (int i = 0, count = ids.Length; i < count; i++)
			{
				object id = ids[i];
				BindState(id);

				delegateOperation(lifetimeStateController);
			}
		}

		/// <summary>
		/// Determines whether the lifetime manager contains a reference to a particular widget.
		/// </summary>
		/// <param name="managerKey">Manager's managed key.</param>
		/// <returns>Truth if the manager contains a manager with the specific key.</returns>
		public bool ContainsManagedKey(string managerKey)
		{
			object[] ids = Identifiers;
			for (int i = 0, count = ArrayUtils.GetLength(ids); i < count; i++)
			{
				LifetimeState state = states[ids[i]];
				// Ordinal string equality; a null key matches states whose ManagedKey is null.
				if (state.ManagedKey == managerKey)
				{
					return true;
				}
			}

			return false;
		}
	}
}
