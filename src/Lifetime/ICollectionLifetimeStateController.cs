/*
 * Adds a settable lifetime state and an identifier setter to a lifetime manager.
 */
namespace Ace.Core.Lifetime
{
    public interface ICollectionLifetimeStateController : ILifetimeManager
    {
        LifetimeState LifetimeState { get; set; }

        void SetIdentifier(object identifier);
    }
}
