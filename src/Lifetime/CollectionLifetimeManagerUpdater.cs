using System.Collections.Generic;
using Ace.Foundations;

namespace Ace.Core.Lifetime
{
	/// <summary>
	/// Automatically updates identifiers for a <see cref="CollectionLifetimeManager"/>.
	/// </summary>
	public class CollectionLifetimeManagerUpdater : System.IDisposable
	{
		private CollectionLifetimeManager collectionLifetimeManager;
		private CollectionLifetimeManagersUpdatedDelegate updatedDelegate;
		private object[] identifiers;
		private bool activateWidgetsAutomatically;
		private bool ignoreOrderInExistingItems;

		/// <summary>
		/// Gets or sets a value indicating whether widgets will activate automatically when they're added to the
		/// <see cref="CollectionLifetimeManagerUpdater"/>. Default is true.
		/// </summary>
		public bool ActivateWidgetsAutomatically
		{
			get => activateWidgetsAutomatically;
			set => activateWidgetsAutomatically = value;
		}

		/// <summary>
		/// Gets or sets a <see cref="bool"/> value indicating whether a lifetime manager is turned
		/// off and re-initialized new when reordering the list. The default value is false which triggering a reordering of
		/// the list will cascade dependent widgets to re-initialize.
		/// </summary>
		public bool IgnoreOrderInExistingItems
		{
			get => ignoreOrderInExistingItems;
			set => ignoreOrderInExistingItems = value;
		}

		/// <summary>
		/// Creates an instance of <see cref="CollectionLifetimeManagerUpdater"/>.
		/// </summary>
		/// <param name="collectionLifetimeManager">Lifetime manager collection.</param>
		/// <param name="updatedDelegate">A delegate that is called whenever a new identifier list is confirmed.</param>
		public CollectionLifetimeManagerUpdater(CollectionLifetimeManager collectionLifetimeManager,
		                                        CollectionLifetimeManagersUpdatedDelegate updatedDelegate)
		{
			this.collectionLifetimeManager = collectionLifetimeManager;
			this.updatedDelegate = updatedDelegate;
			// Defaults
			activateWidgetsAutomatically = true;
		}

		/// <summary>
		/// Sets the new identifiers and updates the lifetime managers.
		/// </summary>
		/// <param name="newIds">The new identifiers.</param>
		public void UpdateIdentifiers(object[] newIds)
		{
			// Compared against the previous identifiers, before anything is changed.
			ArrayComparisonResults changes = CompareIdentifiers(newIds);

			// There is no order check on the first update, when there are no previous identifiers.
			if (!ArrayUtils.IsNullOrEmpty(identifiers) && !IgnoreOrderInExistingItems)
			{
				UpdateOrder(changes, newIds);
			}

			// A null result ends the update after any reorder restart, without replacing the
			// identifiers.
			if (changes == null)
			{
				return;
			}

			// Removed items are destroyed before added items are created. Activation waits until
			// the delegate has seen the new list.
			ForEach((object[])changes.Removed, DestroyItem);
			ForEach((object[])changes.Added, CreateItem);

			SetIdentifiers(newIds);

			if (activateWidgetsAutomatically)
			{
				// Only newly added items are activated; existing ones keep their state.
				ForEach((object[])changes.Added, ActivateItem);
			}
		}

		/// <summary>
		/// Starts/stop lifetime managers to accommodate changes in the order of identifiers.
		/// </summary>
		/// <param name="changes">The changes.</param>
		/// <param name="actualIds">The actual identifiers.</param>
		private void UpdateOrder(ArrayComparisonResults changes, object[] actualIds)
		{
			// Only items present in both lists are compared. With oldIds [A, C] and new [C, A, D],
			// keptIds is [C, A], which differs, so everything restarts.
			object[] oldIds = changes == null ? identifiers : (object[])changes.Existing;
			var keptIds =
				ArrayUtils.ToArray<object>(ListUtils.Exclude<object>(actualIds,
				                                                     (item) => !ArrayUtils.Contains<object>(oldIds, item)));
			if (!IsReordered(oldIds, keptIds))
			{
				return;
			}

			// The delegate sees the kept list here and the full list again after adds and removes.
			SetIdentifiers(keptIds);
			Restart();
		}

		/// <summary>
		/// Compares two sets of identifiers to check if they have been reordered.
		/// </summary>
		/// <param name="oldIds">The old identifiers.</param>
		/// <param name="newIds">The new identifiers.</param>
		/// <returns></returns>
		private bool IsReordered(object[] oldIds, object[] newIds)
		{
			return !ArrayUtils.Compare(oldIds, newIds);
		}

		/// <summary>
		/// Restarts the lifetime managers.
		/// </summary>
		private void Restart()
		{
			// Deactivates every cached state in the collection but reactivates only the current
			// identifiers.
			collectionLifetimeManager.DeactivateAll();

			ActivateAll();
		}

		/// <summary>
		/// Sets the identifiers.
		/// </summary>
		/// <param name="ids">The identifiers.</param>
		private void SetIdentifiers(object[] ids)
		{
			identifiers = ids;
			// The delegate is invoked on every set, including the intermediate kept list.
			updatedDelegate(identifiers);
		}

		private ArrayComparisonResults CompareIdentifiers(object[] newIds)
		{
			var arrayComparer = new ArrayComparer(identifiers, newIds);
			ArrayComparisonResults changes = arrayComparer.Compare();
			return changes;
		}

		private void ForEach(object[] collection, System.Action<object> changeAction)
		{
			if (collection == null)
			{
				return;
			}

			for (int i = 0, count = collection.Length; i < count; i++)
			{
				// Null entries are skipped.
				if (collection[i] == null)
				{
					continue;
				}

				changeAction(collection[i]);
			}
		}

		private void CreateItem(object id)
		{
			collectionLifetimeManager.Create(id);
		}

		private void ActivateItem(object id)
		{
			collectionLifetimeManager.Activate(id);
		}

		private void DestroyItem(object id)
		{
			collectionLifetimeManager.Destroy(id);
		}

		public void DeactivateAll()
		{
			collectionLifetimeManager.DeactivateAll();
		}

		public void ActivateAll()
		{
			ForEach(identifiers, ActivateItem);
		}

		public void Remove(object id)
		{
			// Works on a copy, so identifiers stay untouched when the id is absent.
			var collection = identifiers == null ? null : new List<object>(identifiers);
			if (id == null || collection == null || !collection.Contains(id))
			{
				return;
			}

			DestroyItem(id);

			collection.Remove(id);
			SetIdentifiers(collection.ToArray());
		}

		public void Dispose()
		{
			// Disposes the whole collection manager, not just the tracked identifiers.
			collectionLifetimeManager.Dispose();
			identifiers = null;
		}
	}
}
