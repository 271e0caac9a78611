/*
 * Declares a strategy that produces a new configuration instance.
 */
using Ace.Core.Configuration;

namespace Ace.Core.Lifetime
{
    public interface IConfigurationCreationStrategy
    {
        IConfiguration CreateConfiguration();
    }
}
