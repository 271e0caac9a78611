/*
 * Declares adding a writable context to a register and removing one by key.
 */
namespace Ace.Core.Context
{
    public interface IContextRegister
    {
        void RegisterContext(IWritableContext context);

        void UnregisterContext(string contextKey);
    }
}
