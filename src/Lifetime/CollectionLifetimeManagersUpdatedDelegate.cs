/*
 * Declares a callback that takes an array of identifier objects.
 */
namespace Ace.Core.Lifetime
{
    public delegate void CollectionLifetimeManagersUpdatedDelegate(object[] identifiers);
}
