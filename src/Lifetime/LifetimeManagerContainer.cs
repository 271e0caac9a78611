/*
 * Supplies the bulk lifetime operations shared by every container: each *All method passes a
 * static per-manager operation to OperateAll, and subclasses decide which managers get visited.
 * Dispose runs DisposeAll before the OnDispose hook, so subclass cleanup runs after every visited
 * manager has been disposed.
 */
namespace Ace.Core.Lifetime
{
	public abstract class LifetimeManagerContainer :
	                      ILifetimeManagerContainer,
	                      System.IDisposable,
	                      ILifetimeNotifierContainer
	{
		/// <summary>
		/// Removes all managers without disposing them.
		/// </summary>
		public abstract void RemoveAll();

		/// <summary>
		/// Implementations call the delegate once per manager they hold, passing that manager as
		/// the argument.
		/// </summary>
		protected abstract void OperateAll(LifetimeManagerContainerOperationDelegate delegateOperation);

		public void StartAll()
		{
			OperateAll(LifetimeManagerContainer.StartLifetimeManager);
		}

		public void CreateAll()
		{
			OperateAll(LifetimeManagerContainer.CreateLifetimeManager);
		}

		public void ActivateAll()
		{
			OperateAll(LifetimeManagerContainer.ActivateLifetimeManager);
		}

		public void DeactivateAll()
		{
			OperateAll(LifetimeManagerContainer.DeactivateLifetimeManager);
		}

		public void DestroyAll()
		{
			OperateAll(LifetimeManagerContainer.DestroyLifetimeManager);
		}

		public void DisposeAll()
		{
			OperateAll(LifetimeManagerContainer.DisposeLifetimeManager);
		}

		public void NotifyAll(string notificationName, object notificationBody)
		{
			var notifierDelegate = GetNotifierDelegate(notificationName, notificationBody);
			OperateAll(notifierDelegate);
		}

		public void Dispose()
		{
			// DisposeAll must come first. For example, LifetimeManagerDictionary clears its map in
			// OnDispose, and with the calls reversed it would find no managers left to dispose.
			DisposeAll();

			OnDispose();
		}

		protected virtual void OnDispose()
		{ }

		protected static LifetimeManagerContainerOperationDelegate GetNotifierDelegate(
			string notificationName, object notificationBody)
		{
			// The lambda captures the name and body, so every manager visited by one OperateAll
			// call receives the same notification.
			return (lifetimeManager) =>
				{
					lifetimeManager.Notify(notificationName, notificationBody);
				};
		}

		protected static void StartLifetimeManager(ILifetimeManager lifetimeManager)
		{
			lifetimeManager.Start();
		}

		protected static void CreateLifetimeManager(ILifetimeManager lifetimeManager)
		{
			lifetimeManager.Create();
		}

		protected static void ActivateLifetimeManager(ILifetimeManager lifetimeManager)
		{
			lifetimeManager.Activate();
		}

		protected static void DeactivateLifetimeManager(ILifetimeManager lifetimeManager)
		{
			lifetimeManager.Deactivate();
		}

		protected static void DestroyLifetimeManager(ILifetimeManager lifetimeManager)
		{
			lifetimeManager.Destroy();
		}

		protected static void DisposeLifetimeManager(ILifetimeManager lifetimeManager)
		{
			lifetimeManager.Dispose();
		}
	}
}
