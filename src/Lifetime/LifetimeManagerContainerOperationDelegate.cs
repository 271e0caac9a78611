/*
 * Declares an operation that is applied to one lifetime manager.
 */
namespace Ace.Core.Lifetime
{
    public delegate void LifetimeManagerContainerOperationDelegate(ILifetimeManager lifetimeManager);
}
