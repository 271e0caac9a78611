/*
 * Runs lifecycle steps for items of a collection, with each step taking the identifier of the item
 * it applies to. A membership check by identifier is also declared.
 */
namespace Ace.Core.Lifetime
{
    public interface ICollectionLifetimeManager : ICollectionLifetimeNotifier
    {
        bool Contains(object identifier);
        void Start(object identifier);
        void Create(object identifier);
        void Activate(object identifier);
        void Deactivate(object identifier);
        void Destroy(object identifier);
    }
}
