// Stand-in for Ace.Container, the framework's service container (a sibling library that can't be had here):
// one process-wide container, filled by the host and the library activator, and read through ReadonlyContainer.

using System;
using System.Collections.Generic;

namespace Ace.Container
{
    /// <summary>
    /// A service container that services are registered in, by type or by alias.
    /// </summary>
    public interface IContainer : IServiceProvider
    {
        void Register(Type serviceType, object service);

        void RegisterAlias(string alias, object service);
    }

	/// <summary>
	/// The process-wide service container.
	/// </summary>
	public class ServiceContainer : IContainer
	{
		/// <summary>
		/// The one container of the process.
		/// </summary>
		public static readonly ServiceContainer Instance = new ServiceContainer();

		private readonly Dictionary<Type, object> services;
		private readonly Dictionary<string, object> aliasedServices;

		private ServiceContainer()
		{
			services = new Dictionary<Type, object>();
			aliasedServices = new Dictionary<string, object>();
		}

		/// <summary>
		/// Registers a service under its type, replacing any service registered under it before.
		/// </summary>
		public void Register(Type serviceType, object service)
		{
			services[serviceType] = service;
		}

		/// <summary>
		/// Registers a service under an alias, replacing any service registered under it before.
		/// </summary>
		public void RegisterAlias(string alias, object service)
		{
			aliasedServices[alias] = service;
		}

		/// <summary>
		/// Returns the service registered under the type, or null.
		/// </summary>
		public object GetService(Type serviceType)
		{
			object service;
			services.TryGetValue(serviceType, out service);
			return service;
		}

		/// <summary>
		/// Returns the service registered under the alias, or null.
		/// </summary>
		public object GetAliasedService(string alias)
		{
			object service;
			aliasedServices.TryGetValue(alias, out service);
			return service;
		}
	}

	/// <summary>
	/// Read access to the process-wide container.
	/// </summary>
	public static class ReadonlyContainer
	{
		/// <summary>
		/// The process-wide container, as a service provider.
		/// </summary>
		public static IServiceProvider Instance => ServiceContainer.Instance;
	}

	/// <summary>
	/// Alias look-ups on a service provider.
	/// </summary>
	public static class ServiceProviderExtensions
	{
		/// <summary>
		/// Returns the service registered under the alias in the container, or null.
		/// </summary>
		public static object GetAliasedService(this IServiceProvider provider, string alias)
		{
			var container = provider as ServiceContainer;
			if (container == null)
			{
				return null;
			}

			return container.GetAliasedService(alias);
		}
	}
}
