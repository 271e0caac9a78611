/*
 * Adds a readable and settable lifetime state to a lifetime manager.
 */
namespace Ace.Core.Lifetime
{
    public interface ILifetimeStateController : ILifetimeManager
    {
        LifetimeState LifetimeState { get; set; }
    }
}
