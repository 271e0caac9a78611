/*
 * Describes a service configuration by its broker type, service type, service key and service
 * state.
 */
using Ace.Core.Configuration;

namespace Ace.Core.Services
{
    public interface IServiceConfiguration : IConfiguration
    {
        string BrokerType { get; }

        string ServiceType { get; }

        string ServiceKey { get; }

        IServiceState ServiceState { get; }
    }
}
