/*
 * Extends the base mediator build contract with setters for a service key, a service configuration
 * and a broker.
 */
using Ace.Core.Configuration;
using Ace.Core.Mediators;

namespace Ace.Core.Services
{
    public interface IBaseServiceBuildContract : IBaseMediatorBuildContract
    {
        void SetServiceKey(string serviceKey);

        void SetServiceConfiguration(IServiceConfiguration configuration);

        void SetBroker(IBroker broker);
    }
}
