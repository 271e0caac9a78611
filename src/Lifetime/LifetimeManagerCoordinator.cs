/*
 * Groups lifetime managers under step keys and switches between steps. ActivateStep first stops
 * the managers of every other step that are absent from the target step's list, then starts the
 * target step's managers. When stopped, a ServiceLifetimeManager is destroyed instead of
 * deactivated. AddStep replaces any list already stored under the same key.
 */
using System.Collections.Generic;
using Ace.Foundations;

namespace Ace.Core.Lifetime
{
	/// <summary>
	/// Coordinates a sequence of activities and steps through global state and activities.
	/// </summary>
	public class LifetimeManagerCoordinator
	{
		private readonly Dictionary<object, List<ILifetimeManager>> steps;

		public LifetimeManagerCoordinator()
		{
			steps = new Dictionary<object, List<ILifetimeManager>>();
		}

		public void AddStep(object stepKey, List<ILifetimeManager> activeManagers)
		{
			steps[stepKey] = activeManagers;
		}

		public void ActivateStep(object stepKey)
		{
			// Because shared managers are skipped when stopping, a manager listed in both the old
			// and the new step stays running. It is then passed to Start again.
			StopOtherSteps(stepKey);
			StartStep(stepKey);
		}

		private void StartStep(object stepKey)
		{
			// An unknown step key makes this indexer throw KeyNotFoundException.
			List<ILifetimeManager> managers = steps[stepKey];
			for (int i = 0, count = ListUtils.GetCount(managers); i < count; i++)
			{
				StartManager(managers[i]);
			}
		}

		private void StartManager(ILifetimeManager lifetimeManager)
		{
			if (lifetimeManager is ServiceLifetimeManager)
			{
				StartServiceManager((ServiceLifetimeManager)lifetimeManager);

				return;
			}

			lifetimeManager.Start();
		}

		private void StartServiceManager(ServiceLifetimeManager lifetimeManager)
		{
			// Start a service manager unless it already holds a managed key and is active.
			if (string.IsNullOrEmpty(lifetimeManager.LifetimeState.ManagedKey) || !lifetimeManager.LifetimeState.WasActivatedHere)
			{
				lifetimeManager.Start();
			}
		}

		private void StopOtherSteps(object id)
		{
			var ids = (object[])ListUtils.CastToArray(steps.Keys);
			List<ILifetimeManager> active = steps[id];
			for (int i = 0, count = ArrayUtils.GetLength(ids); i < count; i++)
			{
				// Keys are compared by their string form. For example, the int key 1 and the
				// string key "1" count as the same step, so neither is stopped.
				if (ids[i].ToString() == id.ToString())
				{
					continue;
				}

				StopStep(ids[i], active);
			}
		}

		private void StopStep(object id, List<ILifetimeManager> activeManagers)
		{
			List<ILifetimeManager> managers = steps[id];
			for (int i = 0, count = ListUtils.GetCount(managers); i < count; i++)
			{
				ILifetimeManager lifetimeManager = managers[i];
				if (activeManagers.Contains(lifetimeManager))
				{
					continue;
				}

				if (lifetimeManager is ServiceLifetimeManager)
				{
					lifetimeManager.Destroy();
				}
				else
				{
					lifetimeManager.Deactivate();
				}
			}
		}
	}
}
