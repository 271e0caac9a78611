/*
 * Names behaviours whose subject is a writable context, adding no members.
 */
using Ace.Core.Behaviours;

namespace Ace.Core.Context.Behaviours
{
    public interface IContextBehaviour : IBehaviour<IWritableContext>
    {
    }
}
