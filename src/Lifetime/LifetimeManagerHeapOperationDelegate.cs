/*
 * Declares an operation that is applied to one lifetime manager container.
 */
namespace Ace.Core.Lifetime
{
    public delegate void LifetimeManagerHeapOperationDelegate(ILifetimeManagerContainer lifetimeContainer);
}
