/*
 * Makes a service a mediator, adding no members of its own.
 */
using Ace.Core.Mediators;

namespace Ace.Core.Services
{
    public interface IService : IMediator
    {
    }
}
