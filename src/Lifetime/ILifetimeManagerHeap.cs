/*
 * Extends a lifetime manager container so that single managers and whole containers can be
 * registered into it, and each kind can be checked for membership.
 */
namespace Ace.Core.Lifetime
{
    public interface ILifetimeManagerHeap : ILifetimeManagerContainer
    {
        void RegisterLifetimeManager(ILifetimeManager lifetimeManager);

        void RegisterLifetimeContainer(ILifetimeManagerContainer lifetimeContainer);

        bool ContainsLifetimeManager(ILifetimeManager lifetimeManager);

        bool ContainsLifetimeContainer(ILifetimeManagerContainer lifetimeContainer);
    }
}
