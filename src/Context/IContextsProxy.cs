/*
 * Combines context lookup and registration with direct access to the application, page, default
 * and page-or-parent contexts.
 */
namespace Ace.Core.Context
{
    public interface IContextsProxy : IContextProvider, IContextRegister
    {
        IWritableContext ApplicationContext { get; }

        IWritableContext PageContextOrParent { get; }

        IWritableContext PageContext { get; }

        IWritableContext DefaultContext { get; }
    }
}
